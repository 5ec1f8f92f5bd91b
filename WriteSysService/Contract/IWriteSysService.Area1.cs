using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 1: accounts and admin (J01-J12). 55 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] void AddHistoryExer(int stuExerID); // J11 J28
        [OperationContract] bool AddStudentInfo(Student student); // J07 J57
        [OperationContract] bool AddStuExer(StuExer stuExer); // J11 J28
        [OperationContract] void AddStuHistoryExerAnaly(int writeCount, int stuExerID); // J11 J28
        [OperationContract] bool AddTeacherInfo(Teacher teacher); // J08
        [OperationContract] string CheckReg(); // J01
        [OperationContract] bool DeleteClassSet(int classSetId); // J04 J57
        [OperationContract] bool DeleteDepartment(int classSetId); // J06
        [OperationContract] bool DeleteTeachClass(int teachClassId); // J05
        [OperationContract] bool DeleteTerms(int termsId); // J09
        [OperationContract] bool DelStudentInfo(int studentId); // J07
        [OperationContract] bool DelTeacherInfo(int teacherId); // J08
        [OperationContract] ClassSet[] GetAllClassSet(); // J05 J07 J11 J28
        [OperationContract] ClassSet[] GetAllClassSetByPage(out PageInfo myPage, PageInfo page); // J04
        [OperationContract] Department[] GetAllDepartment(); // J06 J08 J12 J28
        [OperationContract] Student[] GetAllStudent(); // J07 J25 J26 J27 J57
        [OperationContract] ClassInfoEntity[] GetAllTeachClassInfoByPage(out PageInfo retPage, PageInfo page); // J05
        [OperationContract] Teacher[] GetAllTeachInfo(); // J05 J08 J10
        [OperationContract] Terms[] GetAllTerms(); // J09 J28
        [OperationContract] Weeklys[] GetAllWeekly(); // J10 J58
        [OperationContract] WeeklyEntity[] GetAllWeeklyEx(); // J10
        [OperationContract] ClassSet[] GetClassSetByClassSetName(string classSetName); // J04
        [OperationContract] Department[] GetDepartmentByDepartmentName(string classSetName); // J06
        [OperationContract] TeachExer[] GetExerByClassSetId(int classSetId, string exerType, int stuId); // J11 J28
        [OperationContract] Student[] GetStudentByClassSet(int classId); // J07 J15 J20 J21 J33 J57
        [OperationContract] Student GetStudentById(int studentId); // J11 J20 J28 J54 J55
        [OperationContract] Student GetStudentByName(string uName); // J07 J57
        [OperationContract] Student[] GetStudentInfoByConditions(string userNo, string sysUserName, string realName); // J07
        [OperationContract] Student[] GetStudentInfoByConditionss(out PageInfo siteInfo1, string userNo, string sysUserName, string realName, int classId, PageInfo siteInfo); // J07 J57
        [OperationContract] StuExerEntity[] GetStuExerByFilterAndPageAndStuId(out PageInfo temInfo, int sysUserId, StuExerFilter filter, PageInfo pageInfo); // J11 J28
        [OperationContract] StuExerFile GetStuExerFileByExerId(int exerId); // J11 J16 J28
        [OperationContract] StuExerStatistic[] GetStuExerFilterByMonth(TeacherExerFilter filter); // J11 J12 J28
        [OperationContract] StuExerStatistic[] GetStuExerFilterByPage(out PageInfo pageInfo, TeacherExerFilter filter, PageInfo page); // J11 J12 J28
        [OperationContract] StuExerStatistic[] GetStuExerStatisticByFilter(StuExerFilter filter); // J11 J12 J28
        [OperationContract] SysAdmin GetSysAdminById(int sysAdminId); // J02 J03
        [OperationContract] SysAdmin GetSysAdminByName(string uName); // J01
        [OperationContract] TeachClass[] GetTeachClassByCondition(int classSetId, int sysUserId); // J05
        [OperationContract] Teacher[] GetTeacherByDepartment(int departmentId); // J08
        [OperationContract] Teacher GetTeacherById(int teacherId); // J02 J03 J54 J55 J56
        [OperationContract] Teacher GetTeacherByName(string uName); // J01 J08
        [OperationContract] TeachExerStatistic[] GetTeachExerFilterByPage(out PageInfo info, TeacherExerFilter filter, PageInfo page); // J11 J12 J28
        [OperationContract] TeachExerStatistic[] GetTeachExerStatisticByAllTerm(int year); // J12
        [OperationContract] Teacher[] GetTeachInfoByConditions(out PageInfo firstPage, string userNo, string sysUserName, string realName, int departmentId, PageInfo pgInfo); // J08
        [OperationContract] int GetWriteCountByStuExerid(int stuExerID); // J11 J28
        [OperationContract] bool InsertClassSet(ClassSet classSet); // J04 J57
        [OperationContract] bool InsertDepartment(Department classSet); // J06
        [OperationContract] bool InsertTeachClass(TeachClass teachClass); // J05 J57
        [OperationContract] bool InsertTerms(Terms terms); // J09
        [OperationContract] bool UpdateClassSet(ClassSet classSet); // J04 J57
        [OperationContract] bool UpdateDepartment(Department classSet); // J06
        [OperationContract] bool UpdateStudentInfo(Student student); // J07 J57
        [OperationContract] bool UpdateSysAdminInfo(SysAdmin sysAdmin); // J02 J03
        [OperationContract] bool UpdateTeachClass(TeachClass teachClass); // J05
        [OperationContract] bool UpdateTeacherInfo(Teacher teacher); // J02 J03 J08
        [OperationContract] bool UpdateTerms(Terms terms); // J09
    }
}
