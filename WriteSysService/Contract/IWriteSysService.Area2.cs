using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 2: assignments and marking (J13-J23). 111 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] int AddTeachExer(TeachExer teachExer); // J13
        [OperationContract] bool AddTeachExerSection(TeachExerSection teachExerSection); // J13 J14
        [OperationContract] bool AddTeachExerTheme(TeachExerTheme teachExerTheme); // J13
        [OperationContract] bool AddTheachExerCategory(TheachExerCategory theachExerCategory); // J13
        [OperationContract] global::WriteWord.UniversitySource AutoCalculateDoc(global::WriteWord.MachineScore.DocParameter doc); // J18
        [OperationContract] bool CheckIfRepeat(string temp); // J22
        [OperationContract] bool DeleteExerFileByExerId(int teachExerId); // J14
        [OperationContract] bool DeleteMarkTemplate(int markTemplateId); // J22
        [OperationContract] bool DeleteProofContent(int proofContentId); // J20
        [OperationContract] bool DeleteSentMarkUserCheck(int sentMarkUserCheckId); // J17
        [OperationContract] bool DeleteStuExerByTeachExerId(int teachExerId); // J14
        [OperationContract] bool DeleteStuHistoryExerByTeachExerId(int teachExerId); // J14
        [OperationContract] bool DeleteTeachExer(int teachExerId); // J13 J14
        [OperationContract] bool DeleteTeachExerClassByExerId(int teachExerId); // J14
        [OperationContract] bool DeleteTeachExerSectionByExerId(int teachExerId); // J14
        [OperationContract] bool DeleteTeachExerTheme(int teachExerThemeId); // J14
        [OperationContract] bool DeleteTheachExerCategory(int theachExerCategoryId); // J14
        [OperationContract] bool DeleteUserCheckType(int userCheckTypeId); // J17
        [OperationContract] void DelFile(string exerFileOldPath); // J14
        [OperationContract] void DelVoiceRecorderFile(int stuExerID); // J16
        [OperationContract] void DownloadVoiceFile(out string voiceFileRelativePath, int stuExerID); // J16 J19
        [OperationContract] Stream DownloadVoiceFileStream(string serverfile, long nStart, long readSize); // J16 J19
        [OperationContract] string GetADJExendsContent(string[] retult); // J17
        [OperationContract] ArticleType[] GetAllArticleType(); // J13 J14 J42 J44 J46 J48
        [OperationContract] ArticleType[] GetAllArticleTypeByExamQuestion(); // J13 J44
        [OperationContract] Category[] GetAllCategory(); // J13 J14 J35 J44 J48 J59
        [OperationContract] CheckTypeAndContent[] GetAllCheckTypeAndContentByStuExerId(int myStuExerId); // J17
        [OperationContract] CheckTypeAndContent[] GetAllCheckTypeAndContentByStuHistoryExerId(int myStuHistoryExerId); // J17
        [OperationContract] ChineseStyleEn[] GetAllChineseStyleEn(); // J17
        [OperationContract] SentPatternEntity[] GetAllSentPatternByHighScore(); // J17
        [OperationContract] StuExerEntity[] GetAllStuExerByClass(int classSetID); // J15
        [OperationContract] TeachExerTheme[] GetAllTeachExerThemeByExerId(int exerId); // J14
        [OperationContract] TheachExerCategory[] GetAllTheachExerCategoryByExerId(int exerId); // J14
        [OperationContract] Theme[] GetAllTheme(); // J13 J14 J42 J43 J48 J52
        [OperationContract] UserCheckType[] GetAllUserCheckType(); // J17
        [OperationContract] UserCheckTypeEntity[] GetAllUserCheckTypeEx(); // J17
        [OperationContract] WordConjunction[] GetAllWordConjunction(); // J22 J39
        [OperationContract] WordGroupEntity[] GetAllWordGroupByHighScore(); // J17
        [OperationContract] ClassSet[] GetClassSetbyExerId(int exerId); // J15 J24 J29 J30 J32 J33 J34
        [OperationContract] ClassSet[] GetClassSetByNoCheckClassTeaExer(int exerId); // J15 J24
        [OperationContract] ClassSet[] GetClassSetByTeaID(int sysUserId); // J20 J24 J25 J26 J27 J57
        [OperationContract] ExamOnlineSetting GetExamOnlineSettingByExerId(int exerId); // J15
        [OperationContract] ExamQuestionEntity[] GetExamQuestionEntityByPageAndTypeID(out PageInfo pageInfo, int gtype, int itype, PageInfo page); // J13
        [OperationContract] StuExerEntity[] GetExerByConditionByPublishState(int classSetId, int stuId, string pubState, string exerType); // J15
        [OperationContract] ExerFile GetExerFileByExerId(int exerId); // J14
        [OperationContract] ExerFile GetExerFilePhysicalAddress(string physicalAddress); // J14
        [OperationContract] FileType GetFileTypeByFileTypeName(string fileTypeName); // J13 J14
        [OperationContract] StuHisExerEntity[] GetHisExerEntityByStuExerId(int exerId); // J19 J26
        [OperationContract] MarkingTemplate[] GetMarkingTemplateByTeaId(int teacId); // J22
        [OperationContract] MarkingTemplateEntity[] GetMarkingTemplateByTeaIdEx(int teacId); // J16
        [OperationContract] string GetNExendsContent(string[] retult); // J17
        [OperationContract] string GetOneStuSimilarExers(int stuExerID, int sTeaExerId, int matchSum); // J15
        [OperationContract] ProofContent[] GetProofContentWordByStuExerId(int stuExerId); // J16 J20
        [OperationContract] RefDoc GetRefDocByExerId(int exerId); // J14
        [OperationContract] RefDoc GetRefDocByPhysicalAddress(string physicalAddress); // J14
        [OperationContract] SentMarkUserCheck GetSentMarkUserCheckById(int sentMarkUserCheckId); // J17
        [OperationContract] string GetSimilarExers(int sTeaExerId, int matchSum); // J15
        [OperationContract] Student[] GetStudentByStuIds(int[] stuId); // J21 J32
        [OperationContract] StuExer GetStuExerById(int stuExerId); // J15 J16 J19 J23 J24 J26
        [OperationContract] StuExer[] GetStuExerByTeachExerId(int teachExerId); // J14
        [OperationContract] StuExerEntity[] GetStuExerByTeachExerIdEx(int teachExerId); // J23
        [OperationContract] StuExerEntity GetStuExerEntityByStuExerId(int stuExerId); // J16 J19
        [OperationContract] StuExerEntity[] getStuExerEntityInfoAllStu(int sTeaExerId); // J15
        [OperationContract] StuExerEntity[] getStuExerEntityInfoByStuId(int sysUserID, string exerType); // J15
        [OperationContract] StuExerEntity[] getStuExerInfoAllStu(int sTeaExerId); // J15 J16 J20 J24 J29
        [OperationContract] StuExerEntity[] getStuExerInfoByStuClass(int sTeaExerId, int classSetId); // J15 J20 J24 J34
        [OperationContract] StuExerEntity[] getStuExerInfoByStuId(int sysUserID, string exerType); // J15 J21
        [OperationContract] StuExerEntity[] getStuExerInfoByStuIdOrPubState(int stuId, string pubState, string exerType); // J15
        [OperationContract] StuExerSent[] GetStuExerSentByStuExerId(int stuExerId); // J21
        [OperationContract] StuExerSentIndex[] GetStuExerSentIndexByTeaExerId(int teaExerId); // J16
        [OperationContract] StuHistoryExer GetStuHistoryExerByStuHistoryExerById(int stuHistoryExerId); // J19
        [OperationContract] StuHisExerEntity GetStuHistoryExerByStuHistoryExerIdEx(int stuHistoryExerId); // J19
        [OperationContract] int GetStuIDByStuExerId(int stuExerID); // J20
        [OperationContract] string GetStuNameByStuExerId(int stuExerID); // J20 J24 J25 J26
        [OperationContract] TeachExer[] GetTachExerByTestPage(ref PageInfo page); // 
        [OperationContract] ClassSet[] GetTeachClassByTeaIdByTime(int teaId); // J13
        [OperationContract] ClassSet[] GetTeachClassInfoByTeaExerId(int exerId); // J23
        [OperationContract] ClassSet[] GetTeachClassInfoByTeaId(int teaId); // J14 J15 J20 J21 J28 J57 J60
        [OperationContract] TeachExer GetTeachExerByID(int teachExerId); // J16 J18
        [OperationContract] StuExerEntity GetTeachExerByIDAndTeaId(int teacherExerId, int sysUserId); // J14
        [OperationContract] StuExerEntity GetTeachExerByIDEx(int teachExerId); // J14
        [OperationContract] StuExerEntity[] GetTeachExerByPageAndCondition(out PageInfo newpg, TeacherExerFilter filter, PageInfo page); // J14 J15 J24 J32 J34
        [OperationContract] TeachExer GetTeachExerByStuExer(int myStuExerId); // J15 J19 J20 J25
        [OperationContract] TeachExer GetTeachExerByTeaExerId(int teachExerId); // J14
        [OperationContract] TeachExerClass[] GetTeachExerClassByExerId(int exerId); // J14
        [OperationContract] TeachExerSection[] GetTeachExerSectionByTeachExerId(int exerId); // J14
        [OperationContract] string GetVBExendsContent(string[] retult); // J17
        [OperationContract] long GetVoiceFileSize(string serverfile); // J16 J19
        [OperationContract] int InsertExamOnlineSetting(ExamOnlineSetting examOnlineSetting); // J13
        [OperationContract] bool InsertExerFile(ExerFile exerFile); // J13 J14
        [OperationContract] bool InsertMarkTemplate(MarkingTemplate markTemplate); // J22
        [OperationContract] bool InsertProofContent(ProofContent proofContent); // J20
        [OperationContract] int InsertSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck); // J17
        [OperationContract] bool InsertTeachExerClass(TeachExerClass teachExerClass); // J13 J14
        [OperationContract] bool InsertUserCheckType(UserCheckType userCheckType); // J17
        [OperationContract] string POSTag(string sent); // J17 J34
        [OperationContract] int SentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId); // J21
        [OperationContract] int SentCheckBySimilarStu(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId, int comStuId, int teaExerId); // J21
        [OperationContract] int SentLibSentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount); // J21
        [OperationContract] SentsEntity[] SpellAndGrammarErrorStatistics(string inputString); // J17
        [OperationContract] string[] SplitSents(string inputString); // J17
        [OperationContract] bool UpdateExerFile(ExerFile exerFile); // J14
        [OperationContract] bool UpdateMarkTemplate(MarkingTemplate markTemplate); // J22
        [OperationContract] bool UpdateSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck); // J17
        [OperationContract] bool UpdateStuExer(StuExer stuExer); // J14 J16
        [OperationContract] bool UpdateTeachExer(TeachExer teachExer); // J14
        [OperationContract] bool UpdateTeachExerTheme(TeachExerTheme teachExerTheme); // J14
        [OperationContract] bool UpdateTheachExerCategory(TheachExerCategory theachExerCategory); // J14
        [OperationContract] bool UpdateUserCheckType(UserCheckType userCheckType); // J17
        [OperationContract] FileUploadMessage UploadFile(FileUploadMessage file, string fileCategory); // J13 J14 J51 J52 J54
        [OperationContract] FileUploadMessage UploadVoiceRecordFile(FileUploadMessage message, string fileCategory, int teaId, int teaExerId); // J16
    }
}
