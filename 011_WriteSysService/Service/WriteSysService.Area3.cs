using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 3: statistics and text analysis (J24-J34).
    public partial class WriteSysService
    {
        public int convertLimitResult(out string str, int type, string sentContent, string searchKey, string leftWord, string rightWord, int leftDistance, int rightDistance) { throw new NotImplementedException(); }
        public int GetAdvanceWordCount(int stuExerId) { throw new NotImplementedException(); }
        public Endowed[] GetAllEndowed() { throw new NotImplementedException(); }
        public StuExer[] GetAllStuExerByExerType(string exerType) { throw new NotImplementedException(); }
        public StuExer[] GetAllStuExerByExerTypeClass(string exerType, int claSetId) { throw new NotImplementedException(); }
        public int GetAllStuExerSentLibCount() { throw new NotImplementedException(); }
        public StuHistoryExer[] GetAllStuHistoryExerByStuExerId(int exerId) { throw new NotImplementedException(); }
        public int GetCoorConjunctionCount(int stuExerId) { throw new NotImplementedException(); }
        public int GetDemproCount(int stuExerId) { throw new NotImplementedException(); }
        public TeachExer[] GetExerByCIdOrPublishState(int classSetId, string publishState, string exerType) { throw new NotImplementedException(); }
        public int GetHisAdvanceWord(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetHisCoorConjunctionCount(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetHisDemproCount(int stuHisExerId) { throw new NotImplementedException(); }
        public StuHistoryExer[] GetHisExerByStuExerId(int exerId) { throw new NotImplementedException(); }
        public int GetHisProverbCount(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetHisRelativeCount(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetHisSignIndexCount(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetHisThirdCount(int stuHisExerId) { throw new NotImplementedException(); }
        public int GetProverbCount(int stuExerId) { throw new NotImplementedException(); }
        public int GetRelativeCount(int stuExerId) { throw new NotImplementedException(); }
        public int GetSignIndexCount(int stuExerId) { throw new NotImplementedException(); }
        public Student[] GetStudentByClassAndTeaExer(int classId, int teachExerId) { throw new NotImplementedException(); }
        public StuExer[] GetStuExerByExerIdOrClassId(int teachExerId, int classId) { throw new NotImplementedException(); }
        public SentUserCheckDetailsEntity[] GetStuExerCheckContent(int sysUserId, int userCheckTypeId, int teaExerId) { throw new NotImplementedException(); }
        public StuExerEntity[] GetStuExerEntityByFilterAndStuId(int stuUserId, StuExerFilter myFilter) { throw new NotImplementedException(); }
        public StuExerEntity[] GetStuExerEntityByFilterAndTeachExerId(int teachExerID, StuExerFilter myStuExerFilter) { throw new NotImplementedException(); }
        public SentUserCheckEntity[] getStuExerErrorListInfoAllStu(int teachExerID) { throw new NotImplementedException(); }
        public SentUserCheckEntity[] getStuExerErrorListInfoByStuClass(int teachExerID, int classSetID) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoAllStuByExerState(int teachExerID, string exerState) { throw new NotImplementedException(); }
        public StuExerEntity[] getStuExerInfoByStuList(int teachExerID, int[] selectedStuIds) { throw new NotImplementedException(); }
        public StuExerReadAnalysises[] GetStuExerReadAnalysis(StuExerEntity[] stuExerContents) { throw new NotImplementedException(); }
        public StuExerSentIndex[] GetStuExerSentIndexByTeachExerId(int teaExerId) { throw new NotImplementedException(); }
        public WordClassAnalysis[] getStuExerWordClassAnalysis(int teachExerId, string exerState) { throw new NotImplementedException(); }
        public StuExerSentIndexEntity[] GetStuExerWordUseInfoEntity(StuExerSentIndex[] stuExerSentIndex, StuExerEntity[] stuExerContents) { throw new NotImplementedException(); }
        public TeachExer[] GetTeachExerByClassSetId(int classSetID) { throw new NotImplementedException(); }
        public TeachExer[] GetTeachExerByTeachIdAndExerTypeOrPubState(int teaId, string pubState, string exerType) { throw new NotImplementedException(); }
        public StuExerStatistic[] GetTeachExerFilterByTea(TeacherExerFilter filter) { throw new NotImplementedException(); }
        public TeachExerStatistic[] GetTeachExerStatisticByTerms(int sysUserID) { throw new NotImplementedException(); }
        public int GetThirdCount(int stuExerId) { throw new NotImplementedException(); }
        public int StuExerCorpusLimitSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId) { throw new NotImplementedException(); }
    }
}
