/*
 * Implements the account and administration operations of the WCF service by handing each call to
 * a data or business class created fresh for that call, so no such instance outlives its call.
 * Lists come back as arrays through ToArray, which runs each query before the reply is built.
 * Paged calls work one of two ways. Some count the rows, turn the request into a served PageInfo
 * with Served and fetch that page. Others give an ordered query to Page, which also fills the out
 * PageInfo. A few methods build client-side entities or statistics from the rows, and OrNull turns
 * a failed teacher look-up into null.
 */
using System;
using System.Linq;
using WriteSysBll.WriteExercise;
using WriteSysBll.WriteUser;
using WriteSysBll.WriteWork;
using WriteSysDao.WriteExercise;
using WriteSysDao.WriteUser;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Accounts and admin.
    public partial class WriteSysService
    {
        /// <summary>
        /// Returns nothing, so the client learns of a failure only through the fault WCF sends when
        /// the call throws.
        /// </summary>
        public void AddHistoryExer(int stuExerID) { new StuHistoryExerDao().AddHistoryExer(stuExerID); }
        public bool AddStudentInfo(Student student) { return new StudentBll().InsertStudent(student); }
        public bool AddStuExer(StuExer stuExer) { return new StuExerDao().InsertStuExer(stuExer); }
        public void AddStuHistoryExerAnaly(int writeCount, int stuExerID) { new StuHistoryExerDao().AddStuHistoryExerAnaly(writeCount, stuExerID); }
        public bool AddTeacherInfo(Teacher teacher) { return new TeacherDao().InsertTeacher(teacher); }
        /// <summary>
        /// The licence check the client runs before sign-in ("02" lets it in). The files hold no
        /// registration scheme, so this installation is not registered: "03", always.
        /// </summary>
        public string CheckReg() { return "03"; }
        public bool DeleteClassSet(int classSetId) { return new ClassSetBll().DeleteClassSet(classSetId); }
        public bool DeleteDepartment(int classSetId) { return new DepartmentBll().DeleteDepartment(classSetId); }
        public bool DeleteTeachClass(int teachClassId) { return new TeachClassBll().DeleteTeachClass(teachClassId); }
        public bool DeleteTerms(int termsId) { return new TermDao().DeleteTerms(termsId); }
        public bool DelStudentInfo(int studentId) { return new StudentBll().DeleteStudent(studentId); }
        public bool DelTeacherInfo(int teacherId) { return new TeacherDao().DeleteTeacher(teacherId); }
        public ClassSet[] GetAllClassSet() { return new ClassSetBll().GetAllClassSet().ToArray(); }
        public ClassSet[] GetAllClassSetByPage(out PageInfo myPage, PageInfo page)
        {
            // The count is taken first so Served can shape the request's page from the total. The
            // page query runs separately, so rows added between the two calls are not reflected in
            // the count.
            myPage = Served(page, new ClassSetBll().GetAllClassCount());
            // Passes myPage, the served page, not the caller's page.
            return new ClassSetBll().GetAllClassSetByPage(myPage).ToArray();
        }
        public Department[] GetAllDepartment() { return new DepartmentBll().GetAllDepartment().ToArray(); }
        public Student[] GetAllStudent() { return new StudentBll().GetAllStudent().ToArray(); }
        /// <summary>A page of teacher-class assignments, with the class and the teacher's real name.</summary>
        public ClassInfoEntity[] GetAllTeachClassInfoByPage(out PageInfo retPage, PageInfo page)
        {
            retPage = Served(page, new TeachClassBll().GetAllTeachClassCount());
            // ToArray runs the page query before ToClassInfoEntity maps each row, so the mapping
            // runs in memory on fetched rows.
            return new TeachClassBll().GetAllTeachClassByPage(retPage).ToArray().Select(ToClassInfoEntity).ToArray();
        }
        public Teacher[] GetAllTeachInfo() { return new TeacherDao().GetAllTeacher().ToArray(); }
        public Terms[] GetAllTerms() { return new TermDao().GetAllTerms().ToArray(); }
        public Weeklys[] GetAllWeekly() { return new WeeklyBll().GetAllWeeklys().ToArray(); }
        /// <summary>All weekly reports with their author's real name.</summary>
        public WeeklyEntity[] GetAllWeeklyEx()
        {
            // Every report is returned, and the author's RealName is read through each report's
            // Teacher navigation.
            return new WeeklyBll().GetAllWeeklys().Select(w => new WeeklyEntity
            {
                WeeklyId = w.WeeklyId, WeeklyTitle = w.WeeklyTitle, WeeklyContent = w.WeeklyContent, WeeklyUserId = w.WeeklyUserId,
                RealName = w.Teacher.RealName, WeeklyStartDate = w.WeeklyStartDate, WeeklyEndDate = w.WeeklyEndDate, NowDate = w.NowDate
            }).ToArray();
        }
        public ClassSet[] GetClassSetByClassSetName(string classSetName) { return new ClassSetBll().GetClassSetByClassSetName(classSetName).ToArray(); }
        public Department[] GetDepartmentByDepartmentName(string classSetName) { return new DepartmentBll().GetDepartmentByDepartmentName(classSetName).ToArray(); }
        /// <summary>
        /// The class, exercise type and stuId go straight to TeachExerBll; this method only
        /// converts the result to an array.
        /// </summary>
        public TeachExer[] GetExerByClassSetId(int classSetId, string exerType, int stuId) { return new TeachExerBll().GetExerByClassSetId(classSetId, exerType, stuId).ToArray(); }
        public Student[] GetStudentByClassSet(int classId) { return new StudentBll().GetStudentByClassSet(classId).ToArray(); }
        public Student GetStudentById(int studentId) { return new StudentBll().GetStudentById(studentId); }
        public Student GetStudentByName(string uName) { return new StudentBll().GetStudent(uName); }
        public Student[] GetStudentInfoByConditions(string userNo, string sysUserName, string realName) { return new StudentBll().GetStudentInfoByConditions(userNo, sysUserName, realName).ToArray(); }
        public Student[] GetStudentInfoByConditionss(out PageInfo siteInfo1, string userNo, string sysUserName, string realName, int classId, PageInfo siteInfo)
        {
            // classId is passed on to the four-argument overload, unlike
            // GetStudentInfoByConditions above, and the result is ordered by SysUserID before
            // Page.
            return Page(new StudentBll().GetStudentInfoByConditions(userNo, sysUserName, realName, classId).OrderBy(s => s.SysUserID), siteInfo, out siteInfo1);
        }
        public StuExerEntity[] GetStuExerByFilterAndPageAndStuId(out PageInfo temInfo, int sysUserId, StuExerFilter filter, PageInfo pageInfo)
        {
            // The StuExerDao rows are ordered by StuExerID, then Page fills temInfo with the
            // served page.
            return Page(new StuExerDao().GetStuExerByFilterAndStuId(sysUserId, filter).OrderBy(e => e.StuExerID), pageInfo, out temInfo);
        }
        public StuExerFile GetStuExerFileByExerId(int exerId) { return new StuExerFileBll().GetStuExerFileByExerId(exerId); }
        /// <summary>
        /// Works per person and month: with a class, its students' submissions (StuExerDao); else the
        /// department's teachers' exercises (TeachExerBll).
        /// </summary>
        public StuExerStatistic[] GetStuExerFilterByMonth(TeacherExerFilter filter)
        {
            // A non-zero classSetId picks the student branch: with classSetId 5 the rows are class
            // 5's submissions, and with 0 they come from TeachExerBll.
            var rows = filter.classSetId != 0 ? new StuExerDao().GetStuExerFilterByMonth(filter).ToArray() : new TeachExerBll().GetStuExerFilterByMonth(filter).ToArray();
            // Rows are grouped by student, teacher, user name and the month of StuExerSubmitTime,
            // falling back to ExerMakeTime. MonthCount counts each group's rows, so two
            // submissions by one student in March give one row with Month 3 and MonthCount 2. The
            // key keeps the month number alone, so March rows of different years share a group.
            // Value throws when both times are null.
            return rows.GroupBy(s => new { s.StudentId, s.TeacherId, s.UserName, (s.StuExerSubmitTime ?? s.ExerMakeTime).Value.Month })
                .Select(g => new StuExerStatistic { StudentId = g.Key.StudentId, TeacherId = g.Key.TeacherId, classSetId = filter.classSetId, UserName = g.Key.UserName, Month = g.Key.Month, MonthCount = g.Count() })
                .ToArray();
        }
        public StuExerStatistic[] GetStuExerFilterByPage(out PageInfo pageInfo, TeacherExerFilter filter, PageInfo page)
        {
            // Ordered by UserName before Page fills pageInfo.
            return Page(new StuExerDao().GetStuExerStatistic(filter).OrderBy(s => s.UserName), page, out pageInfo);
        }
        /// <summary>
        /// Comment states of a teacher's exercises (SysUserID is the teacher), or of one exercise
        /// (TeachExerID), published in the filter's dates.
        /// </summary>
        public StuExerStatistic[] GetStuExerStatisticByFilter(StuExerFilter filter)
        {
            int exerId = filter.TeachExerID;
            // A zero SysUserID means the teacher comes from the exercise: for TeachExerID 12 the
            // exercise's SysUserID is used, and a null there becomes 0.
            int teaId = filter.SysUserID != 0 ? filter.SysUserID : new TeachExerBll().GetTeachExerById(exerId).SysUserID.GetValueOrDefault();
            // A missing PublishTime or ExerEndTime becomes DateTime.MinValue through
            // GetValueOrDefault.
            var teaFilter = new TeacherExerFilter { teaId = teaId, DStart = filter.PublishTime.GetValueOrDefault(), DEnd = filter.ExerEndTime.GetValueOrDefault(), exerType = filter.ExerType };
            // An exerId of 0 keeps every row of the teacher; otherwise only the rows of that
            // exercise remain.
            return new StuExerDao().GetStuExerStatisticByTeaId(teaFilter).Where(s => exerId == 0 || s.TeachExerID == exerId).ToArray();
        }
        public SysAdmin GetSysAdminById(int sysAdminId) { return new SysAdminBll().GetSysAdminById(sysAdminId); }
        public SysAdmin GetSysAdminByName(string uName) { return new SysAdminBll().GetSysAdmin(uName); }
        public TeachClass[] GetTeachClassByCondition(int classSetId, int sysUserId) { return new TeachClassBll().GetTeachClassByCondition(classSetId, sysUserId).ToArray(); }
        public Teacher[] GetTeacherByDepartment(int departmentId) { return new TeacherDao().GetTeacherByDepartment(departmentId).ToArray(); }
        /// <summary>
        /// A teacher look-up that throws InvalidOperationException returns null to the client.
        /// </summary>
        public Teacher GetTeacherById(int teacherId) { return OrNull(() => new TeacherDao().GetTeacherById(teacherId)); }
        public Teacher GetTeacherByName(string uName) { return OrNull(() => new TeacherDao().GetTeacher(uName)); }
        public TeachExerStatistic[] GetTeachExerFilterByPage(out PageInfo info, TeacherExerFilter filter, PageInfo page)
        {
            // Rows per exercise or per teacher (then TeachExerID is not in the query): sorted once fetched.
            return Page(new TeachExerBll().GetTeachExerStatistic(filter).ToArray().AsQueryable().OrderBy(s => s.CreateUserId).ThenBy(s => s.TeachExerID), page, out info);
        }
        public TeachExerStatistic[] GetTeachExerStatisticByAllTerm(int year) { return new TeachExerBll().GetTeachExerStatisticByAllTerm(year).ToArray(); }
        public Teacher[] GetTeachInfoByConditions(out PageInfo firstPage, string userNo, string sysUserName, string realName, int departmentId, PageInfo pgInfo)
        {
            // Ordered by SysUserID before Page, as the student search above is.
            return Page(new TeacherDao().GetTeachInfoByConditions(userNo, sysUserName, realName, departmentId).OrderBy(t => t.SysUserID), pgInfo, out firstPage);
        }
        public int GetWriteCountByStuExerid(int stuExerID) { return new StuHistoryExerDao().GetWriteCountByStuExerid(stuExerID); }
        public bool InsertClassSet(ClassSet classSet) { return new ClassSetBll().InsertClassSet(classSet); }
        public bool InsertDepartment(Department classSet) { return new DepartmentBll().InsertDepartment(classSet); }
        public bool InsertTeachClass(TeachClass teachClass) { return new TeachClassBll().InsertTeachClass(teachClass); }
        public bool InsertTerms(Terms terms) { return new TermDao().InsertTerms(terms); }
        public bool UpdateClassSet(ClassSet classSet) { return new ClassSetBll().UpdateClassSet(classSet); }
        public bool UpdateDepartment(Department classSet) { return new DepartmentBll().UpdateDepartment(classSet); }
        public bool UpdateStudentInfo(Student student) { return new StudentBll().UpdateStudent(student); }
        public bool UpdateSysAdminInfo(SysAdmin sysAdmin) { return new SysAdminBll().UpdateSysAdmin(sysAdmin); }
        public bool UpdateTeachClass(TeachClass teachClass) { return new TeachClassBll().UpdateTeachClass(teachClass); }
        public bool UpdateTeacherInfo(Teacher teacher) { return new TeacherDao().UpdateTeacher(teacher); }
        public bool UpdateTerms(Terms terms) { return new TermDao().UpdateTerms(terms); }

        /// <summary>The data classes throw when a look-up finds nothing; the client expects null.</summary>
        private static T OrNull<T>(Func<T> lookUp) where T : class
        {
            // Only InvalidOperationException is caught, which also covers ObjectDisposedException
            // since it derives from it; any other exception reaches the client as a fault.
            try { return lookUp(); }
            catch (InvalidOperationException) { return null; }
        }
    }
}
