/*
 * Declares the account and administration operations of the WCF service contract. They add, change
 * and delete students, teachers, admins, class sets, departments, teaching classes and terms, and
 * read them back singly, in full, by condition or by page. Each method is its own request-reply
 * operation whose parameters and results travel as data contracts, including the entity classes
 * from WriteSysEntity.DB.
 */
using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Accounts and admin: 55 operations.
    public partial interface IWriteSysService
    {
        /// <summary>
        /// A void operation without IsOneWay still waits for a reply, so a server-side failure
        /// reaches the caller as a fault rather than being lost.
        /// </summary>
        [OperationContract] void AddHistoryExer(int stuExerID);
        [OperationContract] bool AddStudentInfo(Student student);
        [OperationContract] bool AddStuExer(StuExer stuExer);
        [OperationContract] void AddStuHistoryExerAnaly(int writeCount, int stuExerID);
        [OperationContract] bool AddTeacherInfo(Teacher teacher);
        [OperationContract] string CheckReg();
        [OperationContract] bool DeleteClassSet(int classSetId);
        /// <summary>
        /// WCF builds the message from parameter names, so renaming classSetId here or the classSet
        /// parameters of the department operations changes the wire format that existing clients
        /// send.
        /// </summary>
        [OperationContract] bool DeleteDepartment(int classSetId);
        [OperationContract] bool DeleteTeachClass(int teachClassId);
        [OperationContract] bool DeleteTerms(int termsId);
        [OperationContract] bool DelStudentInfo(int studentId);
        [OperationContract] bool DelTeacherInfo(int teacherId);
        /// <summary>
        /// Collections come back as arrays; a client proxy may map them to arrays or lists
        /// depending on how it was generated.
        /// </summary>
        [OperationContract] ClassSet[] GetAllClassSet();
        /// <summary>
        /// Paged reads take the requested PageInfo as an ordinary parameter and return the
        /// filled-in one through the out parameter, which WCF sends back only in the reply message.
        /// In each paged operation here, the out PageInfo comes first and the requested PageInfo
        /// comes last.
        /// </summary>
        [OperationContract] ClassSet[] GetAllClassSetByPage(out PageInfo myPage, PageInfo page);
        [OperationContract] Department[] GetAllDepartment();
        [OperationContract] Student[] GetAllStudent();
        [OperationContract] ClassInfoEntity[] GetAllTeachClassInfoByPage(out PageInfo retPage, PageInfo page);
        [OperationContract] Teacher[] GetAllTeachInfo();
        [OperationContract] Terms[] GetAllTerms();
        [OperationContract] Weeklys[] GetAllWeekly();
        [OperationContract] WeeklyEntity[] GetAllWeeklyEx();
        [OperationContract] ClassSet[] GetClassSetByClassSetName(string classSetName);
        [OperationContract] Department[] GetDepartmentByDepartmentName(string classSetName);
        [OperationContract] TeachExer[] GetExerByClassSetId(int classSetId, string exerType, int stuId);
        [OperationContract] Student[] GetStudentByClassSet(int classId);
        [OperationContract] Student GetStudentById(int studentId);
        [OperationContract] Student GetStudentByName(string uName);
        [OperationContract] Student[] GetStudentInfoByConditions(string userNo, string sysUserName, string realName);
        /// <summary>
        /// WCF rejects two operations with the same name, so this paged search and
        /// GetStudentInfoByConditions must keep distinct names, and any new operation must avoid
        /// every name already in the contract.
        /// </summary>
        [OperationContract] Student[] GetStudentInfoByConditionss(out PageInfo siteInfo1, string userNo, string sysUserName, string realName, int classId, PageInfo siteInfo);
        [OperationContract] StuExerEntity[] GetStuExerByFilterAndPageAndStuId(out PageInfo temInfo, int sysUserId, StuExerFilter filter, PageInfo pageInfo);
        [OperationContract] StuExerFile GetStuExerFileByExerId(int exerId);
        [OperationContract] StuExerStatistic[] GetStuExerFilterByMonth(TeacherExerFilter filter);
        [OperationContract] StuExerStatistic[] GetStuExerFilterByPage(out PageInfo pageInfo, TeacherExerFilter filter, PageInfo page);
        [OperationContract] StuExerStatistic[] GetStuExerStatisticByFilter(StuExerFilter filter);
        [OperationContract] SysAdmin GetSysAdminById(int sysAdminId);
        [OperationContract] SysAdmin GetSysAdminByName(string uName);
        [OperationContract] TeachClass[] GetTeachClassByCondition(int classSetId, int sysUserId);
        [OperationContract] Teacher[] GetTeacherByDepartment(int departmentId);
        [OperationContract] Teacher GetTeacherById(int teacherId);
        [OperationContract] Teacher GetTeacherByName(string uName);
        [OperationContract] TeachExerStatistic[] GetTeachExerFilterByPage(out PageInfo info, TeacherExerFilter filter, PageInfo page);
        [OperationContract] TeachExerStatistic[] GetTeachExerStatisticByAllTerm(int year);
        [OperationContract] Teacher[] GetTeachInfoByConditions(out PageInfo firstPage, string userNo, string sysUserName, string realName, int departmentId, PageInfo pgInfo);
        [OperationContract] int GetWriteCountByStuExerid(int stuExerID);
        [OperationContract] bool InsertClassSet(ClassSet classSet);
        [OperationContract] bool InsertDepartment(Department classSet);
        [OperationContract] bool InsertTeachClass(TeachClass teachClass);
        [OperationContract] bool InsertTerms(Terms terms);
        [OperationContract] bool UpdateClassSet(ClassSet classSet);
        [OperationContract] bool UpdateDepartment(Department classSet);
        [OperationContract] bool UpdateStudentInfo(Student student);
        [OperationContract] bool UpdateSysAdminInfo(SysAdmin sysAdmin);
        [OperationContract] bool UpdateTeachClass(TeachClass teachClass);
        [OperationContract] bool UpdateTeacherInfo(Teacher teacher);
        [OperationContract] bool UpdateTerms(Terms terms);
    }
}
