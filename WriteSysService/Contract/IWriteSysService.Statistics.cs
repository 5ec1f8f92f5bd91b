/*
 * Declares the statistics and analysis operations of the WCF contract, joined to the other partial
 * IWriteSysService declarations. Most take plain ids, an exercise type or state string, or a
 * filter object, and return arrays of entities or single counts. Two analysis operations take
 * arrays of the types that other operations here return. The client therefore fetches those first
 * and sends the results back in the request.
 */
using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Statistics and analysis: 40 operations.
    public partial interface IWriteSysService
    {
        /// <summary>
        /// convertLimitResult returns an int and passes its text back in the out string str, in the
        /// same reply.
        /// </summary>
        [OperationContract] int convertLimitResult(out string str, int type, string sentContent, string searchKey, string leftWord, string rightWord, int leftDistance, int rightDistance);
        [OperationContract] int GetAdvanceWordCount(int stuExerId);
        [OperationContract] Endowed[] GetAllEndowed();
        [OperationContract] StuExer[] GetAllStuExerByExerType(string exerType);
        [OperationContract] StuExer[] GetAllStuExerByExerTypeClass(string exerType, int claSetId);
        [OperationContract] int GetAllStuExerSentLibCount();
        [OperationContract] StuHistoryExer[] GetAllStuHistoryExerByStuExerId(int exerId);
        /// <summary>
        /// Each of the seven per-exercise counts taking a stuExerId has a GetHis partner that takes
        /// a stuHisExerId instead.
        /// </summary>
        [OperationContract] int GetCoorConjunctionCount(int stuExerId);
        [OperationContract] int GetDemproCount(int stuExerId);
        [OperationContract] TeachExer[] GetExerByCIdOrPublishState(int classSetId, string publishState, string exerType);
        [OperationContract] int GetHisAdvanceWord(int stuHisExerId);
        [OperationContract] int GetHisCoorConjunctionCount(int stuHisExerId);
        [OperationContract] int GetHisDemproCount(int stuHisExerId);
        [OperationContract] StuHistoryExer[] GetHisExerByStuExerId(int exerId);
        [OperationContract] int GetHisProverbCount(int stuHisExerId);
        [OperationContract] int GetHisRelativeCount(int stuHisExerId);
        [OperationContract] int GetHisSignIndexCount(int stuHisExerId);
        [OperationContract] int GetHisThirdCount(int stuHisExerId);
        [OperationContract] int GetProverbCount(int stuExerId);
        [OperationContract] int GetRelativeCount(int stuExerId);
        [OperationContract] int GetSignIndexCount(int stuExerId);
        [OperationContract] Student[] GetStudentByClassAndTeaExer(int classId, int teachExerId);
        [OperationContract] StuExer[] GetStuExerByExerIdOrClassId(int teachExerId, int classId);
        [OperationContract] SentUserCheckDetailsEntity[] GetStuExerCheckContent(int sysUserId, int userCheckTypeId, int teaExerId);
        [OperationContract] StuExerEntity[] GetStuExerEntityByFilterAndStuId(int stuUserId, StuExerFilter myFilter);
        [OperationContract] StuExerEntity[] GetStuExerEntityByFilterAndTeachExerId(int teachExerID, StuExerFilter myStuExerFilter);
        [OperationContract] SentUserCheckEntity[] getStuExerErrorListInfoAllStu(int teachExerID);
        [OperationContract] SentUserCheckEntity[] getStuExerErrorListInfoByStuClass(int teachExerID, int classSetID);
        [OperationContract] StuExerEntity[] getStuExerInfoAllStuByExerState(int teachExerID, string exerState);
        [OperationContract] StuExerEntity[] getStuExerInfoByStuList(int teachExerID, int[] selectedStuIds);
        /// <summary>
        /// stuExerContents is a StuExerEntity array, the type that getStuExerInfoByStuList and the
        /// other StuExerEntity queries return. The whole array is sent back in the request and
        /// counts against the message size quota.
        /// </summary>
        [OperationContract] StuExerReadAnalysises[] GetStuExerReadAnalysis(StuExerEntity[] stuExerContents);
        [OperationContract] StuExerSentIndex[] GetStuExerSentIndexByTeachExerId(int teaExerId);
        [OperationContract] WordClassAnalysis[] getStuExerWordClassAnalysis(int teachExerId, string exerState);
        /// <summary>
        /// Takes an array of the type GetStuExerSentIndexByTeachExerId returns together with
        /// StuExerEntity rows, both travelling in the request.
        /// </summary>
        [OperationContract] StuExerSentIndexEntity[] GetStuExerWordUseInfoEntity(StuExerSentIndex[] stuExerSentIndex, StuExerEntity[] stuExerContents);
        [OperationContract] TeachExer[] GetTeachExerByClassSetId(int classSetID);
        [OperationContract] TeachExer[] GetTeachExerByTeachIdAndExerTypeOrPubState(int teaId, string pubState, string exerType);
        [OperationContract] StuExerStatistic[] GetTeachExerFilterByTea(TeacherExerFilter filter);
        [OperationContract] TeachExerStatistic[] GetTeachExerStatisticByTerms(int sysUserID);
        [OperationContract] int GetThirdCount(int stuExerId);
        /// <summary>
        /// Has the same parameter list as CorpusLimitSearch, but the rows come back as
        /// WriteSysLinq.DB.StuExerSent.
        /// </summary>
        [OperationContract] int StuExerCorpusLimitSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId);
    }
}
