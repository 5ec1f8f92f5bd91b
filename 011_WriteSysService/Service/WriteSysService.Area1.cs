using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 1: accounts and admin (J01-J12).
    public partial class WriteSysService
    {
        public void AddHistoryExer(int stuExerID) { throw new NotImplementedException(); }
        public bool AddStudentInfo(Student student) { throw new NotImplementedException(); }
        public bool AddStuExer(StuExer stuExer) { throw new NotImplementedException(); }
        public void AddStuHistoryExerAnaly(int writeCount, int stuExerID) { throw new NotImplementedException(); }
        public bool AddTeacherInfo(Teacher teacher) { throw new NotImplementedException(); }
        /// <summary>
        /// The licence check the client runs before sign-in ("02" lets it in). The files hold no
        /// registration scheme, so this installation is not registered: "03", always.
        /// </summary>
        public string CheckReg() { return "03"; }
        public bool DeleteClassSet(int classSetId) { throw new NotImplementedException(); }
        public bool DeleteDepartment(int classSetId) { throw new NotImplementedException(); }
        public bool DeleteTeachClass(int teachClassId) { throw new NotImplementedException(); }
        public bool DeleteTerms(int termsId) { throw new NotImplementedException(); }
        public bool DelStudentInfo(int studentId) { throw new NotImplementedException(); }
        public bool DelTeacherInfo(int teacherId) { throw new NotImplementedException(); }
        public ClassSet[] GetAllClassSet() { throw new NotImplementedException(); }
        public ClassSet[] GetAllClassSetByPage(out PageInfo myPage, PageInfo page) { throw new NotImplementedException(); }
        public Department[] GetAllDepartment() { throw new NotImplementedException(); }
        public Student[] GetAllStudent() { throw new NotImplementedException(); }
        public ClassInfoEntity[] GetAllTeachClassInfoByPage(out PageInfo retPage, PageInfo page) { throw new NotImplementedException(); }
        public Teacher[] GetAllTeachInfo() { throw new NotImplementedException(); }
        public Terms[] GetAllTerms() { throw new NotImplementedException(); }
        public Weeklys[] GetAllWeekly() { throw new NotImplementedException(); }
        public WeeklyEntity[] GetAllWeeklyEx() { throw new NotImplementedException(); }
        public ClassSet[] GetClassSetByClassSetName(string classSetName) { throw new NotImplementedException(); }
        public Department[] GetDepartmentByDepartmentName(string classSetName) { throw new NotImplementedException(); }
        public TeachExer[] GetExerByClassSetId(int classSetId, string exerType, int stuId) { throw new NotImplementedException(); }
        public Student[] GetStudentByClassSet(int classId) { throw new NotImplementedException(); }
        public Student GetStudentById(int studentId) { throw new NotImplementedException(); }
        public Student GetStudentByName(string uName) { throw new NotImplementedException(); }
        public Student[] GetStudentInfoByConditions(string userNo, string sysUserName, string realName) { throw new NotImplementedException(); }
        public Student[] GetStudentInfoByConditionss(out PageInfo siteInfo1, string userNo, string sysUserName, string realName, int classId, PageInfo siteInfo) { throw new NotImplementedException(); }
        public StuExerEntity[] GetStuExerByFilterAndPageAndStuId(out PageInfo temInfo, int sysUserId, StuExerFilter filter, PageInfo pageInfo) { throw new NotImplementedException(); }
        public StuExerFile GetStuExerFileByExerId(int exerId) { throw new NotImplementedException(); }
        public StuExerStatistic[] GetStuExerFilterByMonth(TeacherExerFilter filter) { throw new NotImplementedException(); }
        public StuExerStatistic[] GetStuExerFilterByPage(out PageInfo pageInfo, TeacherExerFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public StuExerStatistic[] GetStuExerStatisticByFilter(StuExerFilter filter) { throw new NotImplementedException(); }
        public SysAdmin GetSysAdminById(int sysAdminId) { throw new NotImplementedException(); }
        public SysAdmin GetSysAdminByName(string uName) { throw new NotImplementedException(); }
        public TeachClass[] GetTeachClassByCondition(int classSetId, int sysUserId) { throw new NotImplementedException(); }
        public Teacher[] GetTeacherByDepartment(int departmentId) { throw new NotImplementedException(); }
        public Teacher GetTeacherById(int teacherId) { throw new NotImplementedException(); }
        public Teacher GetTeacherByName(string uName) { throw new NotImplementedException(); }
        public TeachExerStatistic[] GetTeachExerFilterByPage(out PageInfo info, TeacherExerFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public TeachExerStatistic[] GetTeachExerStatisticByAllTerm(int year) { throw new NotImplementedException(); }
        public Teacher[] GetTeachInfoByConditions(out PageInfo firstPage, string userNo, string sysUserName, string realName, int departmentId, PageInfo pgInfo) { throw new NotImplementedException(); }
        public int GetWriteCountByStuExerid(int stuExerID) { throw new NotImplementedException(); }
        public bool InsertClassSet(ClassSet classSet) { throw new NotImplementedException(); }
        public bool InsertDepartment(Department classSet) { throw new NotImplementedException(); }
        public bool InsertTeachClass(TeachClass teachClass) { throw new NotImplementedException(); }
        public bool InsertTerms(Terms terms) { throw new NotImplementedException(); }
        public bool UpdateClassSet(ClassSet classSet) { throw new NotImplementedException(); }
        public bool UpdateDepartment(Department classSet) { throw new NotImplementedException(); }
        public bool UpdateStudentInfo(Student student) { throw new NotImplementedException(); }
        public bool UpdateSysAdminInfo(SysAdmin sysAdmin) { throw new NotImplementedException(); }
        public bool UpdateTeachClass(TeachClass teachClass) { throw new NotImplementedException(); }
        public bool UpdateTeacherInfo(Teacher teacher) { throw new NotImplementedException(); }
        public bool UpdateTerms(Terms terms) { throw new NotImplementedException(); }
    }
}
