using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 3: statistics and analysis (J24-J34). 40 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] int convertLimitResult(out string str, int type, string sentContent, string searchKey, string leftWord, string rightWord, int leftDistance, int rightDistance); // J31 J52
        [OperationContract] int GetAdvanceWordCount(int stuExerId); // J27
        [OperationContract] Endowed[] GetAllEndowed(); // J34
        [OperationContract] StuExer[] GetAllStuExerByExerType(string exerType); // J24 J26
        [OperationContract] StuExer[] GetAllStuExerByExerTypeClass(string exerType, int claSetId); // J24
        [OperationContract] int GetAllStuExerSentLibCount(); // J31 J52
        [OperationContract] StuHistoryExer[] GetAllStuHistoryExerByStuExerId(int exerId); // J27
        [OperationContract] int GetCoorConjunctionCount(int stuExerId); // J27
        [OperationContract] int GetDemproCount(int stuExerId); // J27
        [OperationContract] TeachExer[] GetExerByCIdOrPublishState(int classSetId, string publishState, string exerType); // J24 J26 J27
        [OperationContract] int GetHisAdvanceWord(int stuHisExerId); // J27
        [OperationContract] int GetHisCoorConjunctionCount(int stuHisExerId); // J27
        [OperationContract] int GetHisDemproCount(int stuHisExerId); // J27
        [OperationContract] StuHistoryExer[] GetHisExerByStuExerId(int exerId); // J26
        [OperationContract] int GetHisProverbCount(int stuHisExerId); // J27
        [OperationContract] int GetHisRelativeCount(int stuHisExerId); // J27
        [OperationContract] int GetHisSignIndexCount(int stuHisExerId); // J27
        [OperationContract] int GetHisThirdCount(int stuHisExerId); // J27
        [OperationContract] int GetProverbCount(int stuExerId); // J27
        [OperationContract] int GetRelativeCount(int stuExerId); // J27
        [OperationContract] int GetSignIndexCount(int stuExerId); // J27
        [OperationContract] Student[] GetStudentByClassAndTeaExer(int classId, int teachExerId); // J29 J30
        [OperationContract] StuExer[] GetStuExerByExerIdOrClassId(int teachExerId, int classId); // J33
        [OperationContract] SentUserCheckDetailsEntity[] GetStuExerCheckContent(int sysUserId, int userCheckTypeId, int teaExerId); // J32
        [OperationContract] StuExerEntity[] GetStuExerEntityByFilterAndStuId(int stuUserId, StuExerFilter myFilter); // J25 J26 J27
        [OperationContract] StuExerEntity[] GetStuExerEntityByFilterAndTeachExerId(int teachExerID, StuExerFilter myStuExerFilter); // J27
        [OperationContract] SentUserCheckEntity[] getStuExerErrorListInfoAllStu(int teachExerID); // J32
        [OperationContract] SentUserCheckEntity[] getStuExerErrorListInfoByStuClass(int teachExerID, int classSetID); // J32
        [OperationContract] StuExerEntity[] getStuExerInfoAllStuByExerState(int teachExerID, string exerState); // J29
        [OperationContract] StuExerEntity[] getStuExerInfoByStuList(int teachExerID, int[] selectedStuIds); // J29
        [OperationContract] StuExerReadAnalysises[] GetStuExerReadAnalysis(StuExerEntity[] stuExerContents); // J29
        [OperationContract] StuExerSentIndex[] GetStuExerSentIndexByTeachExerId(int teaExerId); // J29
        [OperationContract] WordClassAnalysis[] getStuExerWordClassAnalysis(int teachExerId, string exerState); // J29 J30
        [OperationContract] StuExerSentIndexEntity[] GetStuExerWordUseInfoEntity(StuExerSentIndex[] stuExerSentIndex, StuExerEntity[] stuExerContents); // J29
        [OperationContract] TeachExer[] GetTeachExerByClassSetId(int classSetID); // J29 J30
        [OperationContract] TeachExer[] GetTeachExerByTeachIdAndExerTypeOrPubState(int teaId, string pubState, string exerType); // J24 J29 J30 J33
        [OperationContract] StuExerStatistic[] GetTeachExerFilterByTea(TeacherExerFilter filter); // J28
        [OperationContract] TeachExerStatistic[] GetTeachExerStatisticByTerms(int sysUserID); // J28
        [OperationContract] int GetThirdCount(int stuExerId); // J27
        [OperationContract] int StuExerCorpusLimitSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId); // J31 J52
    }
}
