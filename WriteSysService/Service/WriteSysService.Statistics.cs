/*
 * Read-only statistics and text-analysis operations. Most of them create a business- or data-layer
 * object, pass their arguments through, and return its result as an array or a count; this file
 * keeps no state between calls. Queries over students' works go through Works, which orders rows
 * by StuExerID. Several operations differ only in the filter they build for Works, where a user id
 * of 0 means any student. The His operations read the same measures as their plain counterparts,
 * but take a history-record id instead of a work id.
 */
using System;
using System.Linq;
using WriteSysBll.CorpusResearchBll;
using WriteSysBll.ExerAnalysisBll;
using WriteSysBll.HisExerAnalysisBll;
using WriteSysBll.SentLibBll;
using WriteSysBll.WriteDocument;
using WriteSysBll.WriteExercise;
using WriteSysBll.WriteUser;
using WriteSysDao.ExerAnalysis;
using WriteSysDao.SearchResultDeal;
using WriteSysDao.WriteExercise;
using WriteSysDao.WriteSent;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Statistics and text analysis.
    public partial class WriteSysService
    {
        /// <summary>Students' works (a student's, or any student's for 0) matching the filter, in the order they were made.</summary>
        private static IQueryable<StuExerEntity> Works(int sysUserId, StuExerFilter filter) { return new StuExerDao().GetStuExerByFilterAndStuId(sysUserId, filter).OrderBy(m => m.StuExerID); }

        /// <summary>
        /// The type chooses the handler through SearchResultFactory. The converted sentence comes
        /// back in str, and the handler's int result is returned unchanged.
        /// </summary>
        public int convertLimitResult(out string str, int type, string sentContent, string searchKey, string leftWord, string rightWord, int leftDistance, int rightDistance) { return SearchResultFactory.getInstance(type).convertLimitResult(sentContent, searchKey, leftWord, rightWord, leftDistance, rightDistance, out str); }
        public int GetAdvanceWordCount(int stuExerId) { return new StuExerWordBll().GetAdvanceWord(stuExerId); }
        public Endowed[] GetAllEndowed() { return new EndowedBll().GetAllEndowed().ToArray(); }
        /// <summary>
        /// Keeps only the works whose teacher exercise has exactly this type.
        /// </summary>
        public StuExer[] GetAllStuExerByExerType(string exerType) { return new StuExerDao().GetAllStuExer().Where(m => m.TeachExer.ExerType == exerType).ToArray(); }
        /// <summary>
        /// Applies the same type match as GetAllStuExerByExerType, and also requires the student to
        /// belong to class set claSetId.
        /// </summary>
        public StuExer[] GetAllStuExerByExerTypeClass(string exerType, int claSetId) { return new StuExerDao().GetAllStuExer().Where(m => m.TeachExer.ExerType == exerType && m.Student.ClassSetID == claSetId).ToArray(); }
        /// <summary>
        /// Counts library sentences from every student work, across all exercises.
        /// </summary>
        public int GetAllStuExerSentLibCount() { return new StuExerSentBll().GetAllStuExerSent().Count(); }
        public StuHistoryExer[] GetAllStuHistoryExerByStuExerId(int exerId) { return new StuHistoryExerBll().GetAllStuHistoryExerByStuExerId(exerId).ToArray(); }
        public int GetCoorConjunctionCount(int stuExerId) { return new StuExerCoordinateConjunctionBll().GetCoorConjunctionCount(stuExerId); }
        /// <summary>
        /// Counts through the data class directly, while the other per-work counts here go through
        /// business classes.
        /// </summary>
        public int GetDemproCount(int stuExerId) { return new StuExerNegativeWordDao().GetDemproCount(stuExerId); }
        public TeachExer[] GetExerByCIdOrPublishState(int classSetId, string publishState, string exerType) { return new TeachExerBll().GetExerByCIdOrPublishState(classSetId, publishState, exerType).ToArray(); }
        /// <summary>
        /// Takes a history-record id; the result matches GetAdvanceWordCount for one saved version
        /// of a work.
        /// </summary>
        public int GetHisAdvanceWord(int stuHisExerId) { return new StuHisExerWordBll().GetHisAdvanceWord(stuHisExerId); }
        public int GetHisCoorConjunctionCount(int stuHisExerId) { return new StuHisExerCoordinateConjunctionBll().GetHisCoorConjunctionCount(stuHisExerId); }
        public int GetHisDemproCount(int stuHisExerId) { return new StuHisExerNegativeWordBll().GetHisDemproCount(stuHisExerId); }
        /// <summary>
        /// Calls the same business method as GetAllStuHistoryExerByStuExerId, so both return the
        /// same list for the same id.
        /// </summary>
        public StuHistoryExer[] GetHisExerByStuExerId(int exerId) { return new StuHistoryExerBll().GetAllStuHistoryExerByStuExerId(exerId).ToArray(); }
        public int GetHisProverbCount(int stuHisExerId) { return new StuHisExerTheProverbBll().GetHisProverbCount(stuHisExerId); }
        public int GetHisRelativeCount(int stuHisExerId) { return new StuHisExerRelativePronounBll().GetHisRelativeCount(stuHisExerId); }
        public int GetHisSignIndexCount(int stuHisExerId) { return new StuHisExerSentInfoBll().GetHisSignIndexCount(stuHisExerId); }
        public int GetHisThirdCount(int stuHisExerId) { return new StuHisExerThirdPersonBll().GetHisThirdCount(stuHisExerId); }
        public int GetProverbCount(int stuExerId) { return new StuExerTheProverbBll().GetProverbCount(stuExerId); }
        public int GetRelativeCount(int stuExerId) { return new StuExerRelativePronounBll().GetRelativeCount(stuExerId); }
        public int GetSignIndexCount(int stuExerId) { return new StuExerSentInfoBll().GetSignIndexCount(stuExerId); }
        /// <summary>
        /// teachExerId is passed as the second argument of GetStudentByClassAndExerState.
        /// </summary>
        public Student[] GetStudentByClassAndTeaExer(int classId, int teachExerId) { return new StudentBll().GetStudentByClassAndExerState(classId, teachExerId).ToArray(); }
        public StuExer[] GetStuExerByExerIdOrClassId(int teachExerId, int classId) { return new StuExerDao().GetStuExerByExerIdOrClassId(teachExerId, classId).ToArray(); }
        public SentUserCheckDetailsEntity[] GetStuExerCheckContent(int sysUserId, int userCheckTypeId, int teaExerId) { return new SentMarkUserCheckDao().GetUserCheckDetails(sysUserId, userCheckTypeId, teaExerId).ToArray(); }
        public StuExerEntity[] GetStuExerEntityByFilterAndStuId(int stuUserId, StuExerFilter myFilter) { return Works(stuUserId, myFilter).ToArray(); }
        /// <summary>
        /// Sets TeachExerID on the given filter, overwriting any value it held. User id 0 then lets
        /// Works return every student's work for that exercise.
        /// </summary>
        public StuExerEntity[] GetStuExerEntityByFilterAndTeachExerId(int teachExerID, StuExerFilter myStuExerFilter) { myStuExerFilter.TeachExerID = teachExerID; return Works(0, myStuExerFilter).ToArray(); }
        /// <summary>
        /// A class set id of 0 asks for the statistic over all students; the next operation passes
        /// a real class set instead.
        /// </summary>
        public SentUserCheckEntity[] getStuExerErrorListInfoAllStu(int teachExerID) { return new SentMarkUserCheckDao().GetUserCheckStatistic(teachExerID, 0).ToArray(); }
        public SentUserCheckEntity[] getStuExerErrorListInfoByStuClass(int teachExerID, int classSetID) { return new SentMarkUserCheckDao().GetUserCheckStatistic(teachExerID, classSetID).ToArray(); }
        /// <summary>
        /// The new filter sets only the exercise and the submit state; every other field keeps 0 or
        /// null, which StuExerFilter treats as no limit.
        /// </summary>
        public StuExerEntity[] getStuExerInfoAllStuByExerState(int teachExerID, string exerState) { return Works(0, new StuExerFilter { TeachExerID = teachExerID, ExerState = exerState }).ToArray(); }
        /// <summary>
        /// Keeps the exercise's works whose SysUserID is in selectedStuIds. An empty array of ids
        /// gives an empty result.
        /// </summary>
        public StuExerEntity[] getStuExerInfoByStuList(int teachExerID, int[] selectedStuIds) { return Works(0, new StuExerFilter { TeachExerID = teachExerID }).Where(m => selectedStuIds.Contains((int)m.SysUserID)).ToArray(); }
        public StuExerReadAnalysises[] GetStuExerReadAnalysis(StuExerEntity[] stuExerContents) { return new WriteWord.DocHandle().GetStuExerReadAnalysis(stuExerContents).ToArray(); }
        public StuExerSentIndex[] GetStuExerSentIndexByTeachExerId(int teaExerId) { return new StuExerSentBll().GetStuExerSentIndexByTeaExerId(teaExerId).ToArray(); }
        public WordClassAnalysis[] getStuExerWordClassAnalysis(int teachExerId, string exerState) { return new StuExerDao().getStuExerWordClassAnalysis(teachExerId, exerState).ToArray(); }
        /// <summary>
        /// Joins the sentence indexes from GetStuExerSentIndexByTeachExerId with the given works'
        /// contents.
        /// </summary>
        public StuExerSentIndexEntity[] GetStuExerWordUseInfoEntity(StuExerSentIndex[] stuExerSentIndex, StuExerEntity[] stuExerContents) { return new StuExerSentBll().GetStuExerWordUseInfoEntity(stuExerSentIndex, stuExerContents).ToArray(); }
        /// <summary>
        /// Follows each exercise-class link of the class set to its teacher exercise.
        /// </summary>
        public TeachExer[] GetTeachExerByClassSetId(int classSetID) { return new TeachExerClassBll().GetTeachExerClassByClassId(classSetID).Select(m => m.TeachExer).ToArray(); }
        /// <summary>
        /// IfPublish must equal pubState exactly. A null exerType accepts every type.
        /// </summary>
        public TeachExer[] GetTeachExerByTeachIdAndExerTypeOrPubState(int teaId, string pubState, string exerType) { return new TeachExerBll().GetTeachExerByTeacherId(teaId).Where(m => m.IfPublish == pubState && (exerType == null || m.ExerType == exerType)).ToArray(); }
        public StuExerStatistic[] GetTeachExerFilterByTea(TeacherExerFilter filter) { return new StuExerDao().GetStuExerStatisticByTeaId(filter).ToArray(); }
        public TeachExerStatistic[] GetTeachExerStatisticByTerms(int sysUserID) { return new TeachExerDao().GetTeachExerStatisticByTerms(sysUserID).ToArray(); }
        public int GetThirdCount(int stuExerId) { return new StuExerThirdPersonBll().GetThirdCount(stuExerId); }
        /// <summary>
        /// Fills three out values (the sentences, a message and the pattern) and returns
        /// CorpusSearchDeal's int result as it is.
        /// </summary>
        public int StuExerCorpusLimitSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId)
        {
            System.Collections.Generic.List<WriteSysLinq.DB.StuExerSent> list;
            // list is assigned only by this out argument.
            int ret = new CorpusSearchDeal().StuExerCorpusLimitSearch(type, keyWord, leftWord, rightWord, leftDistance, rightDistance, startCount, themeId, out list, out msg, out patten);
            // Turns the list into the array that is returned to the caller.
            returnstuExerList = ToArray(list);
            return ret;
        }
    }
}
