using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 2: assignments and marking (J13-J23).
    public partial class WriteSysService
    {
        public int AddTeachExer(TeachExer teachExer) { throw new NotImplementedException(); }
        public bool AddTeachExerSection(TeachExerSection teachExerSection) { throw new NotImplementedException(); }
        public bool AddTeachExerTheme(TeachExerTheme teachExerTheme) { throw new NotImplementedException(); }
        public bool AddTheachExerCategory(TheachExerCategory theachExerCategory) { throw new NotImplementedException(); }
        public global::WriteWord.UniversitySource AutoCalculateDoc(global::WriteWord.MachineScore.DocParameter doc) { throw new NotImplementedException(); }
        public bool CheckIfRepeat(string temp) { throw new NotImplementedException(); }
        public bool DeleteExerFileByExerId(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteMarkTemplate(int markTemplateId) { throw new NotImplementedException(); }
        public bool DeleteProofContent(int proofContentId) { throw new NotImplementedException(); }
        public bool DeleteSentMarkUserCheck(int sentMarkUserCheckId) { throw new NotImplementedException(); }
        public bool DeleteStuExerByTeachExerId(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteStuHistoryExerByTeachExerId(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteTeachExer(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteTeachExerClassByExerId(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteTeachExerSectionByExerId(int teachExerId) { throw new NotImplementedException(); }
        public bool DeleteTeachExerTheme(int teachExerThemeId) { throw new NotImplementedException(); }
        public bool DeleteTheachExerCategory(int theachExerCategoryId) { throw new NotImplementedException(); }
        public bool DeleteUserCheckType(int userCheckTypeId) { throw new NotImplementedException(); }
        public void DelFile(string exerFileOldPath) { throw new NotImplementedException(); }
        public void DelVoiceRecorderFile(int stuExerID) { throw new NotImplementedException(); }
        public void DownloadVoiceFile(out string voiceFileRelativePath, int stuExerID) { throw new NotImplementedException(); }
        public Stream DownloadVoiceFileStream(string serverfile, long nStart, long readSize) { throw new NotImplementedException(); }
        public string GetADJExendsContent(string[] retult) { throw new NotImplementedException(); }
        public ArticleType[] GetAllArticleType() { throw new NotImplementedException(); }
        public ArticleType[] GetAllArticleTypeByExamQuestion() { throw new NotImplementedException(); }
        public Category[] GetAllCategory() { throw new NotImplementedException(); }
        public CheckTypeAndContent[] GetAllCheckTypeAndContentByStuExerId(int myStuExerId) { throw new NotImplementedException(); }
        public CheckTypeAndContent[] GetAllCheckTypeAndContentByStuHistoryExerId(int myStuHistoryExerId) { throw new NotImplementedException(); }
        public ChineseStyleEn[] GetAllChineseStyleEn() { throw new NotImplementedException(); }
        public SentPatternEntity[] GetAllSentPatternByHighScore() { throw new NotImplementedException(); }
        public StuExerEntity[] GetAllStuExerByClass(int classSetID) { throw new NotImplementedException(); }
        public TeachExerTheme[] GetAllTeachExerThemeByExerId(int exerId) { throw new NotImplementedException(); }
        public TheachExerCategory[] GetAllTheachExerCategoryByExerId(int exerId) { throw new NotImplementedException(); }
        public Theme[] GetAllTheme() { throw new NotImplementedException(); }
        public UserCheckType[] GetAllUserCheckType() { throw new NotImplementedException(); }
        public UserCheckTypeEntity[] GetAllUserCheckTypeEx() { throw new NotImplementedException(); }
        public WordConjunction[] GetAllWordConjunction() { throw new NotImplementedException(); }
        public WordGroupEntity[] GetAllWordGroupByHighScore() { throw new NotImplementedException(); }
        public ClassSet[] GetClassSetbyExerId(int exerId) { throw new NotImplementedException(); }
        public ClassSet[] GetClassSetByNoCheckClassTeaExer(int exerId) { throw new NotImplementedException(); }
        public ClassSet[] GetClassSetByTeaID(int sysUserId) { throw new NotImplementedException(); }
        public ExamOnlineSetting GetExamOnlineSettingByExerId(int exerId) { throw new NotImplementedException(); }
        public ExamQuestionEntity[] GetExamQuestionEntityByPageAndTypeID(out PageInfo pageInfo, int gtype, int itype, PageInfo page) { throw new NotImplementedException(); }
        public StuExerEntity[] GetExerByConditionByPublishState(int classSetId, int stuId, string pubState, string exerType) { throw new NotImplementedException(); }
        public ExerFile GetExerFileByExerId(int exerId) { throw new NotImplementedException(); }
        public ExerFile GetExerFilePhysicalAddress(string physicalAddress) { throw new NotImplementedException(); }
        public FileType GetFileTypeByFileTypeName(string fileTypeName) { throw new NotImplementedException(); }
        public StuHisExerEntity[] GetHisExerEntityByStuExerId(int exerId) { throw new NotImplementedException(); }
        public MarkingTemplate[] GetMarkingTemplateByTeaId(int teacId) { throw new NotImplementedException(); }
        public MarkingTemplateEntity[] GetMarkingTemplateByTeaIdEx(int teacId) { throw new NotImplementedException(); }
        public string GetNExendsContent(string[] retult) { throw new NotImplementedException(); }
        public string GetOneStuSimilarExers(int stuExerID, int sTeaExerId, int matchSum) { throw new NotImplementedException(); }
        public ProofContent[] GetProofContentWordByStuExerId(int stuExerId) { throw new NotImplementedException(); }
        public RefDoc GetRefDocByExerId(int exerId) { throw new NotImplementedException(); }
        public RefDoc GetRefDocByPhysicalAddress(string physicalAddress) { throw new NotImplementedException(); }
        public SentMarkUserCheck GetSentMarkUserCheckById(int sentMarkUserCheckId) { throw new NotImplementedException(); }
        public string GetSimilarExers(int sTeaExerId, int matchSum) { throw new NotImplementedException(); }
        public Student[] GetStudentByStuIds(int[] stuId) { throw new NotImplementedException(); }
        public StuExer GetStuExerById(int stuExerId) { throw new NotImplementedException(); }
        public StuExer[] GetStuExerByTeachExerId(int teachExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] GetStuExerByTeachExerIdEx(int teachExerId) { throw new NotImplementedException(); }
        public StuExerEntity GetStuExerEntityByStuExerId(int stuExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerEntityInfoAllStu(int sTeaExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerEntityInfoByStuId(int sysUserID, string exerType) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoAllStu(int sTeaExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoByStuClass(int sTeaExerId, int classSetId) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoByStuId(int sysUserID, string exerType) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoByStuIdOrPubState(int stuId, string pubState, string exerType) { throw new NotImplementedException(); }
        public StuExerSent[] GetStuExerSentByStuExerId(int stuExerId) { throw new NotImplementedException(); }
        public StuExerSentIndex[] GetStuExerSentIndexByTeaExerId(int teaExerId) { throw new NotImplementedException(); }
        public StuHistoryExer GetStuHistoryExerByStuHistoryExerById(int stuHistoryExerId) { throw new NotImplementedException(); }
        public StuHisExerEntity GetStuHistoryExerByStuHistoryExerIdEx(int stuHistoryExerId) { throw new NotImplementedException(); }
        public int GetStuIDByStuExerId(int stuExerID) { throw new NotImplementedException(); }
        public string GetStuNameByStuExerId(int stuExerID) { throw new NotImplementedException(); }
        public TeachExer[] GetTachExerByTestPage(ref PageInfo page) { throw new NotImplementedException(); }
        public ClassSet[] GetTeachClassByTeaIdByTime(int teaId) { throw new NotImplementedException(); }
        public ClassSet[] GetTeachClassInfoByTeaExerId(int exerId) { throw new NotImplementedException(); }
        public ClassSet[] GetTeachClassInfoByTeaId(int teaId) { throw new NotImplementedException(); }
        public TeachExer GetTeachExerByID(int teachExerId) { throw new NotImplementedException(); }
        public StuExerEntity GetTeachExerByIDAndTeaId(int teacherExerId, int sysUserId) { throw new NotImplementedException(); }
        public StuExerEntity GetTeachExerByIDEx(int teachExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] GetTeachExerByPageAndCondition(out PageInfo newpg, TeacherExerFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public TeachExer GetTeachExerByStuExer(int myStuExerId) { throw new NotImplementedException(); }
        public TeachExer GetTeachExerByTeaExerId(int teachExerId) { throw new NotImplementedException(); }
        public TeachExerClass[] GetTeachExerClassByExerId(int exerId) { throw new NotImplementedException(); }
        public TeachExerSection[] GetTeachExerSectionByTeachExerId(int exerId) { throw new NotImplementedException(); }
        public string GetVBExendsContent(string[] retult) { throw new NotImplementedException(); }
        public long GetVoiceFileSize(string serverfile) { throw new NotImplementedException(); }
        public int InsertExamOnlineSetting(ExamOnlineSetting examOnlineSetting) { throw new NotImplementedException(); }
        public bool InsertExerFile(ExerFile exerFile) { throw new NotImplementedException(); }
        public bool InsertMarkTemplate(MarkingTemplate markTemplate) { throw new NotImplementedException(); }
        public bool InsertProofContent(ProofContent proofContent) { throw new NotImplementedException(); }
        public int InsertSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck) { throw new NotImplementedException(); }
        public bool InsertTeachExerClass(TeachExerClass teachExerClass) { throw new NotImplementedException(); }
        public bool InsertUserCheckType(UserCheckType userCheckType) { throw new NotImplementedException(); }
        public string POSTag(string sent) { throw new NotImplementedException(); }
        public int SentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId) { throw new NotImplementedException(); }
        public int SentCheckBySimilarStu(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId, int comStuId, int teaExerId) { throw new NotImplementedException(); }
        public int SentLibSentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount) { throw new NotImplementedException(); }
        public SentsEntity[] SpellAndGrammarErrorStatistics(string inputString) { throw new NotImplementedException(); }
        public string[] SplitSents(string inputString) { throw new NotImplementedException(); }
        public bool UpdateExerFile(ExerFile exerFile) { throw new NotImplementedException(); }
        public bool UpdateMarkTemplate(MarkingTemplate markTemplate) { throw new NotImplementedException(); }
        public bool UpdateSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck) { throw new NotImplementedException(); }
        public bool UpdateStuExer(StuExer stuExer) { throw new NotImplementedException(); }
        public bool UpdateTeachExer(TeachExer teachExer) { throw new NotImplementedException(); }
        public bool UpdateTeachExerTheme(TeachExerTheme teachExerTheme) { throw new NotImplementedException(); }
        public bool UpdateTheachExerCategory(TheachExerCategory theachExerCategory) { throw new NotImplementedException(); }
        public bool UpdateUserCheckType(UserCheckType userCheckType) { throw new NotImplementedException(); }
        public FileUploadMessage UploadFile(FileUploadMessage file, string fileCategory) { throw new NotImplementedException(); }
        public FileUploadMessage UploadVoiceRecordFile(FileUploadMessage message, string fileCategory, int teaId, int teaExerId) { throw new NotImplementedException(); }
    }
}
