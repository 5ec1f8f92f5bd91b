/*
 * The assignment and marking operations of the service. Each public method builds a business or
 * data-access object over the context Db2, forwards its arguments and turns the result into an
 * array or a flat entity for the wire. Db2 is created on first use and kept in a field, so every
 * helper in one service instance loads and updates through the same context. EF entities that
 * leave as they are pass through Out, which turns lazy loading off just before returning. The
 * StuEntity, TeaEntity and HisEntity projections read navigation properties, so they must run
 * while lazy loading is still on. Files go through FileStore, and SimilarExers writes its
 * similar-sentence results back into each essay.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WriteSys.WriteSysService;
using WriteSysBll.ChineseStyleEnBllDocument;
using WriteSysBll.ProofContentDocument;
using WriteSysBll.SentLibBll;
using WriteSysBll.SourceExtendWordBll;
using WriteSysBll.ThemeManage;
using WriteSysBll.WriteDict;
using WriteSysBll.WriteExercise;
using WriteSysBll.WriteFile;
using WriteSysBll.WriteSent;
using WriteSysBll.WriteSetting;
using WriteSysBll.WriteSingleAnalUtil;
using WriteSysBll.WriteSkill;
using WriteSysBll.WriteUser;
using WriteSysBll.WriteWordGroup;
using WriteSysBll.WriteWork;
using WriteSysDao.SentLibManage;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteWord;
using WriteWord.MachineScore;

namespace WriteSysService
{
    // Assignments and marking.
    public partial class WriteSysService
    {
        /// <summary>
        /// Each Add operation returns whatever the business class's insert returns: an int for an
        /// assignment and a success flag for the others.
        /// </summary>
        public int AddTeachExer(TeachExer teachExer) { return new TeachExerBll(Db2).InsertTeachExer(teachExer); }
        public bool AddTeachExerSection(TeachExerSection teachExerSection) { return new TeachExerSectionBll(Db2).InsertTeachExerSection(teachExerSection); }
        public bool AddTeachExerTheme(TeachExerTheme teachExerTheme) { return new TeachExerThemeBll(Db2).InsertTeachExerTheme(teachExerTheme); }
        public bool AddTheachExerCategory(TheachExerCategory theachExerCategory) { return new TheachExerCategoryBll(Db2).InsertTheachExerCategory(theachExerCategory); }
        /// <summary>Machine scoring: the weights (TypePercent) and norms (ExerNorm) of the essay's level go with it.</summary>
        public UniversitySource AutoCalculateDoc(DocParameter doc)
        {
            // A null weight list from the business class becomes an empty list, so the scorer
            // never receives null weights.
            List<TypePercent> weights = new TypePercentBll(Db2).SelectTypePercentAll(doc.level) ?? new List<TypePercent>();
            // Norms are kept only where CategoryID equals doc.level, the same value that selected
            // the weights. An essay's level therefore has to be a category id for both lookups to
            // match.
            List<ExerNorm> norms = new ExerNormBll(Db2).GetAllExerNorm().Where(n => n.CategoryID == doc.level).ToList();
            return new CalcuScore().DocPingFen(doc, weights, norms);
        }
        public bool CheckIfRepeat(string temp) { return new MarkingTemplateBll(Db2).CheckIfRepeat(temp); }
        /// <summary>
        /// Each "ByExerId" delete clears one related table for an assignment. Removing an
        /// assignment with its files, essays, histories, classes and sections takes one call per
        /// table, made by the client.
        /// </summary>
        public bool DeleteExerFileByExerId(int teachExerId) { return new ExerFileBll(Db2).DeleteExerFileByExerId(teachExerId); }
        public bool DeleteMarkTemplate(int markTemplateId) { return new MarkingTemplateBll(Db2).DeleteMarkTemplate(markTemplateId); }
        public bool DeleteProofContent(int proofContentId) { return new ProofContentBll(Db2).DeleteProofContent(proofContentId); }
        public bool DeleteSentMarkUserCheck(int sentMarkUserCheckId) { return new SentMarkUserCheckBll(Db2).DeleteSentMarkUserCheck(sentMarkUserCheckId); }
        /// <summary>
        /// Essays are deleted through the data-access class directly, not through a business class
        /// like the neighbouring deletes.
        /// </summary>
        public bool DeleteStuExerByTeachExerId(int teachExerId) { return new StuExerDao(Db2).DeleteStuExerByTeachExerId(teachExerId); }
        public bool DeleteStuHistoryExerByTeachExerId(int teachExerId) { return new StuHistoryExerBll(Db2).DeleteStuHistoryExerByTeachExerId(teachExerId); }
        public bool DeleteTeachExer(int teachExerId) { return new TeachExerBll(Db2).DeleteTeachExer(teachExerId); }
        public bool DeleteTeachExerClassByExerId(int teachExerId) { return new TeachExerClassBll(Db2).DeleteTeachExerClassByExerId(teachExerId); }
        public bool DeleteTeachExerSectionByExerId(int teachExerId) { return new TeachExerSectionBll(Db2).DeleteTeachExerSectionByExerId(teachExerId); }
        public bool DeleteTeachExerTheme(int teachExerThemeId) { return new TeachExerThemeBll(Db2).DeleteTeachExerTheme(teachExerThemeId); }
        public bool DeleteTheachExerCategory(int theachExerCategoryId) { return new TheachExerCategoryBll(Db2).DeleteTheachExerCategory(theachExerCategoryId); }
        public bool DeleteUserCheckType(int userCheckTypeId) { return new UserCheckTypeBll(Db2).DeleteUserCheckType(userCheckTypeId); }
        /// <summary>
        /// The path goes to FileStore.Delete exactly as the client gives it.
        /// </summary>
        public void DelFile(string exerFileOldPath) { FileStore.Delete(exerFileOldPath); }
        /// <summary>Deletes the essay's voice comment (its relative path is in StringPrepareOne) and clears the reference.</summary>
        public void DelVoiceRecorderFile(int stuExerID)
        {
            StuExerDao dao = new StuExerDao(Db2);
            StuExer stuExer = dao.GetStuExerById(stuExerID);
            // The file is removed only when a path is stored. The reference and IntPrepareTwo are
            // still reset to ""/0 and saved even when no file existed.
            if (!string.IsNullOrEmpty(stuExer.StringPrepareOne)) FileStore.Delete(stuExer.StringPrepareOne);
            stuExer.StringPrepareOne = "";
            stuExer.IntPrepareTwo = 0;
            dao.UpdateStuExer(stuExer);
        }
        /// <summary>
        /// The reply is "" rather than null when the essay has no voice comment.
        /// </summary>
        public void DownloadVoiceFile(out string voiceFileRelativePath, int stuExerID) { voiceFileRelativePath = new StuExerDao(Db2).GetStuExerById(stuExerID).StringPrepareOne ?? ""; }
        /// <summary>
        /// Only readSize bytes starting at nStart are read. Used with GetVoiceFileSize, this lets
        /// the client fetch a voice file piece by piece.
        /// </summary>
        public Stream DownloadVoiceFileStream(string serverfile, long nStart, long readSize) { return new MemoryStream(FileStore.Read(serverfile, nStart, readSize)); }
        /// <summary>
        /// GetADJExendsContent, GetNExendsContent and GetVBExendsContent differ only in how
        /// ExtendsContent gets base forms: adjective, noun or verb forms of UtileBll.
        /// </summary>
        public string GetADJExendsContent(string[] retult) { return ExtendsContent(retult, (u, w) => u.getAdjPrimaryForm(w)); }
        /// <summary>
        /// Out runs after the array is built, so the query has already executed with lazy loading
        /// on.
        /// </summary>
        public ArticleType[] GetAllArticleType() { return Out(new ArticleTypeBll(Db2).GetAllArticleType().ToArray()); }
        public ArticleType[] GetAllArticleTypeByExamQuestion() { return Out(new ArticleTypeBll(Db2).GetAllArticleTypeByExamQuestion().ToArray()); }
        public Category[] GetAllCategory() { return Out(new CategoryBll(Db2).GetAllCategory().ToArray()); }
        public CheckTypeAndContent[] GetAllCheckTypeAndContentByStuExerId(int myStuExerId)
        {
            // ToList runs the query before the projection. UserCheck then issues one more query
            // per mark to fetch its type name, so ten marks cost eleven queries.
            return new SentMarkUserCheckBll(Db2).GetAllSentMarkUserCheckByStuExerId(myStuExerId).ToList()
                .Select(c => UserCheck(c.SentSplitId, c.SentMarkUserCheckId, c.UserCheckTypeId, c.CheckContent)).ToArray();
        }
        public CheckTypeAndContent[] GetAllCheckTypeAndContentByStuHistoryExerId(int myStuHistoryExerId)
        {
            // History marks carry SentMarkHistoryId as their checkId, so a checkId from this list
            // refers to the history table, not to SentMarkUserCheck.
            return new SentMarkUserCheckHistoryBll(Db2).GetAllSentMarkUserCheckHistoryByStuExerId(myStuHistoryExerId).ToList()
                .Select(c => UserCheck(c.SentSplitId, c.SentMarkHistoryId, c.UserCheckTypeId, c.CheckContent)).ToArray();
        }
        public ChineseStyleEn[] GetAllChineseStyleEn() { return Out(new ChineseStyleEnBll().GetAllChineseStyleEn().ToArray()); }
        /// <summary>The sentence patterns marked as high-scoring.</summary>
        public SentPatternEntity[] GetAllSentPatternByHighScore()
        {
            // High-scoring means IsHighScore == 1. Only four fields are copied into the plain
            // entity, so no EF graph is serialised and Out is not needed.
            return new SentPatternBll(Db2).GetAllSentPattern().Where(p => p.IsHighScore == 1).ToList()
                .Select(p => new SentPatternEntity { SentPatternID = p.SentPatternID, SentPatternCategoryID = p.SentPatternCategoryID, SentPatternContent = p.SentPatternContent, Meaning = p.Meaning }).ToArray();
        }
        /// <summary>Every essay written by the students of a class.</summary>
        public StuExerEntity[] GetAllStuExerByClass(int classSetID) { return new StuExerDao(Db2).GetAllStuExer().Where(s => s.Student.ClassSetID == classSetID).ToList().Select(StuEntity).ToArray(); }
        public TeachExerTheme[] GetAllTeachExerThemeByExerId(int exerId) { return Out(new TeachExerThemeBll(Db2).GetAllTeachExerThemeByExerId(exerId).ToArray()); }
        public TheachExerCategory[] GetAllTheachExerCategoryByExerId(int exerId) { return Out(new TheachExerCategoryBll(Db2).GetAllTheachExerCategoryByExerId(exerId).ToArray()); }
        public Theme[] GetAllTheme() { return Out(new ThemeBll(Db2).GetAllTheme().ToArray()); }
        public UserCheckType[] GetAllUserCheckType() { return Out(new UserCheckTypeBll(Db2).GetAllUserCheckType().ToArray()); }
        public UserCheckTypeEntity[] GetAllUserCheckTypeEx()
        {
            // This returns plain entities holding only id and name, unlike GetAllUserCheckType,
            // which returns the EF type through Out.
            return new UserCheckTypeBll(Db2).GetAllUserCheckType().ToList().Select(t => new UserCheckTypeEntity { UserCheckTypeId = t.UserCheckTypeId, UserCheckTypeName = t.UserCheckTypeName }).ToArray();
        }
        public WordConjunction[] GetAllWordConjunction() { return Out(new WordConjunctionBll(Db2).GetAllWordConjunction().ToArray()); }
        /// <summary>The word groups marked as high-scoring.</summary>
        public WordGroupEntity[] GetAllWordGroupByHighScore()
        {
            return new WordGroupBll(Db2).GetAllWordGroup().Where(g => g.IsHighScore == 1).ToList()
                .Select(g => new WordGroupEntity { WordGroupId = g.WordGroupId, WordGroupTypeId = g.WordGroupTypeId, WordGroupContent = g.WordGroupContent, WordGroupMeaning = g.WordGroupMeaning }).ToArray();
        }
        public ClassSet[] GetClassSetbyExerId(int exerId) { return Out(new ClassSetBll(Db2).GetClassSetExerId(exerId).ToArray()); }
        public ClassSet[] GetClassSetByNoCheckClassTeaExer(int exerId) { return Out(new ClassSetBll(Db2).GetClassSetByNoCheckClassTeaExer(exerId).ToArray()); }
        /// <summary>
        /// Classes keeps the non-null ClassSet of each teaching link and removes duplicates, so a
        /// class linked twice to the teacher appears once.
        /// </summary>
        public ClassSet[] GetClassSetByTeaID(int sysUserId) { return Classes(new TeachClassBll(Db2).GetTeachClassByTeaId(sysUserId)); }
        public ExamOnlineSetting GetExamOnlineSettingByExerId(int exerId) { return Out(new ExamOnlineSettingBll(Db2).GetExamOnlineSettingByExerId(exerId)); }
        /// <summary>Exam questions of an article type and category (0: any), one page; CurrentPage counts from 0.</summary>
        public ExamQuestionEntity[] GetExamQuestionEntityByPageAndTypeID(out PageInfo pageInfo, int gtype, int itype, PageInfo page)
        {
            // A zero for gtype or itype drops that condition. For example, gtype 3 with itype 0
            // returns every question of article type 3 in any category.
            IQueryable<ExamQuestion> q = new ExamQuestionBll(Db2).GetAllExamQuestion().Where(e => (gtype == 0 || e.ArticleTypeID == gtype) && (itype == 0 || e.CategoryID == itype));
            // Ordering by ExamQuestionID before Page keeps pages stable between calls. A question
            // without a category is sent with CategoryID 0, and SectionId lists the ids of its
            // linked sections.
            return Page(q.OrderBy(e => e.ExamQuestionID), page, out pageInfo).Select(e => new ExamQuestionEntity
            {
                ExamQuestionID = e.ExamQuestionID, ArticleTypeID = e.ArticleTypeID, ExamWordNum = e.ExamWordNum, ExamTitle = e.ExamTitle, ExamDesc = e.ExamDesc,
                ArticleTypeName = e.ArticleType == null ? null : e.ArticleType.ArticleTypeName, CategoryID = e.CategoryID ?? 0,
                CategoryName = e.Category == null ? null : e.Category.CategoryName, SectionId = e.ExamQuestionSection.Select(s => s.SectionId).ToList()
            }).ToArray();
        }
        /// <summary>The published (pubState) assignments of a teacher (stuId: the signed-in teacher) given to a class.</summary>
        public StuExerEntity[] GetExerByConditionByPublishState(int classSetId, int stuId, string pubState, string exerType)
        {
            // The publish filter compares IfPublish with pubState as strings, after
            // GetExerByCondition has already applied the class, teacher and type.
            return new TeachExerBll(Db2).GetExerByCondition(classSetId, stuId, exerType).Where(t => t.IfPublish == pubState).ToList().Select(TeaEntity).ToArray();
        }
        public ExerFile GetExerFileByExerId(int exerId) { return Out(new ExerFileBll(Db2).GetExerFileByExerId(exerId)); }
        public ExerFile GetExerFilePhysicalAddress(string physicalAddress) { return Out(new ExerFileBll(Db2).GetExerFilePhysicalAddress(physicalAddress)); }
        public FileType GetFileTypeByFileTypeName(string fileTypeName) { return Out(new FileTypeBll(Db2).GetFileTypeByFileTypeName(fileTypeName)); }
        /// <summary>
        /// Each history row goes through HisEntity, which copies plain columns only and replaces
        /// nulls with defaults.
        /// </summary>
        public StuHisExerEntity[] GetHisExerEntityByStuExerId(int exerId) { return new StuHistoryExerBll(Db2).GetAllStuHistoryExerByStuExerId(exerId).ToList().Select(HisEntity).ToArray(); }
        public MarkingTemplate[] GetMarkingTemplateByTeaId(int teacId) { return Out(new MarkingTemplateBll(Db2).GetMarkingTemplateById(teacId).ToArray()); }
        public MarkingTemplateEntity[] GetMarkingTemplateByTeaIdEx(int teacId)
        {
            // Nullable columns are flattened for the client: a missing ModifyDate becomes
            // DateTime.MinValue and missing ints become 0.
            return new MarkingTemplateBll(Db2).GetMarkingTemplateById(teacId).ToList().Select(m => new MarkingTemplateEntity
            {
                MarkingTemplateId = m.MarkingTemplateId, SysUserId = m.SysUserId, MarkingTemplateContent = m.MarkingTemplateContent, ModifyDate = m.ModifyDate ?? DateTime.MinValue,
                IntPrepareOne = m.IntPrepareOne ?? 0, IntPrepareTwo = m.IntPrepareTwo ?? 0, StringPrepareOne = m.StringPrepareOne
            }).ToArray();
        }
        public string GetNExendsContent(string[] retult) { return ExtendsContent(retult, (u, w) => u.getNPrimaryForm(w)); }
        /// <summary>
        /// Checks a single essay of the assignment. The comparison set is still every other essay
        /// of that assignment.
        /// </summary>
        public string GetOneStuSimilarExers(int stuExerID, int sTeaExerId, int matchSum) { return SimilarExers(sTeaExerId, matchSum, stuExerID); }
        public ProofContent[] GetProofContentWordByStuExerId(int stuExerId) { return Out(new ProofContentBll(Db2).GetProofContentWordByStuExerId(stuExerId).ToArray()); }
        public RefDoc GetRefDocByExerId(int exerId) { return Out(new RefDocBll(Db2).GetRefDocByExerId(exerId)); }
        public RefDoc GetRefDocByPhysicalAddress(string physicalAddress) { return Out(new RefDocBll(Db2).GetRefDocByPhysicalAddress(physicalAddress)); }
        public SentMarkUserCheck GetSentMarkUserCheckById(int sentMarkUserCheckId) { return Out(new SentMarkUserCheckBll(Db2).GetSentMarkUserCheckById(sentMarkUserCheckId)); }
        /// <summary>
        /// A null stuExerId makes SimilarExers check every essay of the assignment in turn.
        /// </summary>
        public string GetSimilarExers(int sTeaExerId, int matchSum) { return SimilarExers(sTeaExerId, matchSum, null); }
        /// <summary>
        /// The id array is turned into a list for the business class. Students come back in
        /// whatever order it returns them.
        /// </summary>
        public Student[] GetStudentByStuIds(int[] stuId) { return Out(new StudentBll(Db2).GetStudentByStuIds(stuId.ToList()).ToArray()); }
        public StuExer GetStuExerById(int stuExerId) { return Out(new StuExerDao(Db2).GetStuExerById(stuExerId)); }
        public StuExer[] GetStuExerByTeachExerId(int teachExerId) { return Out(new StuExerDao(Db2).GetStuExerByTeachExerId(teachExerId).ToArray()); }
        /// <summary>
        /// GetStuExerByTeachExerIdEx and getStuExerEntityInfoAllStu both reach
        /// getStuExerInfoAllStu, so the three return the same thing.
        /// </summary>
        public StuExerEntity[] GetStuExerByTeachExerIdEx(int teachExerId) { return getStuExerInfoAllStu(teachExerId); }
        public StuExerEntity GetStuExerEntityByStuExerId(int stuExerId) { return StuEntity(new StuExerDao(Db2).GetStuExerById(stuExerId)); }
        public StuExerEntity[] getStuExerEntityInfoAllStu(int sTeaExerId) { return getStuExerInfoAllStu(sTeaExerId); }
        /// <summary>
        /// Another name for getStuExerInfoByStuId.
        /// </summary>
        public StuExerEntity[] getStuExerEntityInfoByStuId(int sysUserID, string exerType) { return getStuExerInfoByStuId(sysUserID, exerType); }
        public StuExerEntity[] getStuExerInfoAllStu(int sTeaExerId) { return new StuExerDao(Db2).GetStuExerByTeachExerId(sTeaExerId).ToList().Select(StuEntity).ToArray(); }
        public StuExerEntity[] getStuExerInfoByStuClass(int sTeaExerId, int classSetId) { return new StuExerDao(Db2).GetStuExerByExerIdOrClassId(sTeaExerId, classSetId).ToList().Select(StuEntity).ToArray(); }
        /// <summary>
        /// Essays are filtered by the type of their assignment through the TeachExer navigation. An
        /// essay whose TeachExer is null does not match.
        /// </summary>
        public StuExerEntity[] getStuExerInfoByStuId(int sysUserID, string exerType) { return new StuExerDao(Db2).GetStuExerByStuUserId(sysUserID).Where(s => s.TeachExer.ExerType == exerType).ToList().Select(StuEntity).ToArray(); }
        public StuExerEntity[] getStuExerInfoByStuIdOrPubState(int stuId, string pubState, string exerType)
        {
            // Like getStuExerInfoByStuId, with the assignment's publish state also required to
            // equal pubState.
            return new StuExerDao(Db2).GetStuExerByStuUserId(stuId).Where(s => s.TeachExer.ExerType == exerType && s.TeachExer.IfPublish == pubState).ToList().Select(StuEntity).ToArray();
        }
        public StuExerSent[] GetStuExerSentByStuExerId(int stuExerId) { return Out(new StuExerSentBll(Db2).GetStuExerSentByStuExerId(stuExerId).ToArray()); }
        public StuExerSentIndex[] GetStuExerSentIndexByTeaExerId(int teaExerId) { return Out(new StuExerSentBll(Db2).GetStuExerSentIndexByTeaExerId(teaExerId).ToArray()); }
        public StuHistoryExer GetStuHistoryExerByStuHistoryExerById(int stuHistoryExerId) { return Out(new StuHistoryExerBll(Db2).GetStuHistoryExerById(stuHistoryExerId)); }
        public StuHisExerEntity GetStuHistoryExerByStuHistoryExerIdEx(int stuHistoryExerId) { return HisEntity(new StuHistoryExerBll(Db2).GetStuHistoryExerById(stuHistoryExerId)); }
        /// <summary>
        /// An essay without a student yields 0, not an error.
        /// </summary>
        public int GetStuIDByStuExerId(int stuExerID) { return new StuExerDao(Db2).GetStuExerById(stuExerID).SysUserID ?? 0; }
        /// <summary>
        /// A missing student gives "" rather than null.
        /// </summary>
        public string GetStuNameByStuExerId(int stuExerID) { Student s = new StuExerDao(Db2).GetStuExerById(stuExerID).Student; return s == null ? "" : s.RealName; }
        /// <summary>One page of all assignments (the pager counts pages from 1); page comes back with AllNum and the page served.</summary>
        public TeachExer[] GetTachExerByTestPage(ref PageInfo page)
        {
            // page is both the request and the out target, so the caller's PageInfo is replaced by
            // the page actually served. The trailing 1 is the same argument
            // GetTeachExerByPageAndCondition passes for 1-based pages.
            return Out(Page(new TeachExerBll(Db2).GetAllTeachExer().OrderBy(t => t.TeachExerID), page, out page, 1));
        }
        /// <summary>
        /// Like GetClassSetByTeaID, but the links come from GetTeachClassByTeaIdByTime. Duplicate
        /// classes are removed the same way.
        /// </summary>
        public ClassSet[] GetTeachClassByTeaIdByTime(int teaId) { return Classes(new TeachClassBll(Db2).GetTeachClassByTeaIdByTime(teaId)); }
        /// <summary>
        /// GetTeachClassInfoByTeaExerId and GetTeachClassInfoByTeaId are aliases of the class
        /// lookups above.
        /// </summary>
        public ClassSet[] GetTeachClassInfoByTeaExerId(int exerId) { return GetClassSetbyExerId(exerId); }
        public ClassSet[] GetTeachClassInfoByTeaId(int teaId) { return GetClassSetByTeaID(teaId); }
        public TeachExer GetTeachExerByID(int teachExerId) { return Out(new TeachExerBll(Db2).GetTeachExerById(teachExerId)); }
        /// <summary>The assignment if the teacher made it, else null.</summary>
        public StuExerEntity GetTeachExerByIDAndTeaId(int teacherExerId, int sysUserId)
        {
            // Missing the assignment and being another teacher's both give null, so the caller
            // cannot tell the two cases apart.
            TeachExer t = new TeachExerBll(Db2).GetTeachExerById(teacherExerId);
            return t != null && t.SysUserID == sysUserId ? TeaEntity(t) : null;
        }
        /// <summary>
        /// TeaEntity is built from the loaded assignment while lazy loading is on, so its classes
        /// and essays can still be counted.
        /// </summary>
        public StuExerEntity GetTeachExerByIDEx(int teachExerId) { return TeaEntity(new TeachExerBll(Db2).GetTeachExerById(teachExerId)); }
        /// <summary>
        /// A teacher's assignments of a type, filtered by publish state, class (0: any) and the day they were
        /// set (DStart..DEnd, when given); one page (CurrentPage counts from 1), newpg gives the page served and
        /// the number of pages.
        /// </summary>
        public StuExerEntity[] GetTeachExerByPageAndCondition(out PageInfo newpg, TeacherExerFilter filter, PageInfo page)
        {
            // Starts from the teacher's assignments of the requested type. Every further condition
            // narrows this query before it runs once in Page.
            IQueryable<TeachExer> q = new TeachExerBll(Db2).GetExerByCreateUserId(filter.teaId, filter.exerType);
            string state = filter.publishState;
            int classSetId = filter.classSetId;
            // The values are copied into locals so the expression trees capture plain values, not
            // the filter object. end is one day past DEnd and used as an exclusive bound, so an
            // assignment made at any time on DEnd's day is kept: DEnd at midnight of day D admits
            // every ExerMakeTime before midnight of D+1.
            DateTime start = filter.DStart, end = filter.DEnd.AddDays(1);
            // A null publishState means any state.
            if (state != null) q = q.Where(t => t.IfPublish == state);
            // Keeps assignments given to that class through any of their TeachExerClass links.
            if (classSetId != 0) q = q.Where(t => t.TeachExerClass.Any(c => c.ClassSetId == classSetId));
            // DateTime.MinValue in DStart or DEnd means that side of the date range was not given.
            if (filter.DStart != DateTime.MinValue) q = q.Where(t => t.ExerMakeTime >= start);
            if (filter.DEnd != DateTime.MinValue) q = q.Where(t => t.ExerMakeTime < end);
            // Ordering by TeachExerID before paging keeps page boundaries the same between
            // requests.
            return Page(q.OrderBy(t => t.TeachExerID), page, out newpg, 1).Select(TeaEntity).ToArray();
        }
        /// <summary>
        /// An essay without an assignment looks up assignment 0.
        /// </summary>
        public TeachExer GetTeachExerByStuExer(int myStuExerId) { return Out(new TeachExerBll(Db2).GetTeachExerById(new StuExerDao(Db2).GetStuExerById(myStuExerId).TeachExerID ?? 0)); }
        public TeachExer GetTeachExerByTeaExerId(int teachExerId) { return GetTeachExerByID(teachExerId); }
        public TeachExerClass[] GetTeachExerClassByExerId(int exerId) { return Out(new TeachExerClassBll(Db2).GetTeachExerClassByExerId(exerId).ToArray()); }
        public TeachExerSection[] GetTeachExerSectionByTeachExerId(int exerId) { return Out(new TeachExerSectionBll(Db2).GetAllTeachExerSectionByTeachExerId(exerId).ToArray()); }
        public string GetVBExendsContent(string[] retult) { return ExtendsContent(retult, (u, w) => u.getVerbPrimaryForm(w)); }
        /// <summary>
        /// The total size lets the client plan how many DownloadVoiceFileStream pieces to request.
        /// </summary>
        public long GetVoiceFileSize(string serverfile) { return FileStore.Size(serverfile); }
        public int InsertExamOnlineSetting(ExamOnlineSetting examOnlineSetting) { return new ExamOnlineSettingBll(Db2).InsertExamOnlineSetting(examOnlineSetting); }
        public bool InsertExerFile(ExerFile exerFile) { return new ExerFileBll(Db2).InsertExerFile(exerFile); }
        public bool InsertMarkTemplate(MarkingTemplate markTemplate) { return new MarkingTemplateBll(Db2).InsertMarkTemplate(markTemplate); }
        public bool InsertProofContent(ProofContent proofContent) { return new ProofContentBll(Db2).InsertProofContent(proofContent); }
        /// <summary>The new mark's id, -1 when it was not stored.</summary>
        public int InsertSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck) { return new SentMarkUserCheckBll(Db2).InsertSentMarkUserCheck(sentMarkUserCheck) ? sentMarkUserCheck.SentMarkUserCheckId : -1; }
        public bool InsertTeachExerClass(TeachExerClass teachExerClass) { return new TeachExerClassBll(Db2).InsertTeachExerClass(teachExerClass); }
        public bool InsertUserCheckType(UserCheckType userCheckType) { return new UserCheckTypeBll(Db2).InsertUserCheckType(userCheckType); }
        /// <summary>The text tagged "word/TAG word/TAG ...".</summary>
        public string POSTag(string sent) { return new NLPHelp.EnHelp().btnPOSTag_Click(sent); }
        /// <summary>
        /// The business layer returns a result code and fills a list. The list becomes an array for
        /// the wire, and the code and message are passed back unchanged.
        /// </summary>
        public int SentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId)
        {
            List<MatchSent> found;
            int result = new ExerSentBll(Db2).SentCheck(sent, matchSum, topCount, out pMsg, out found, stuExerId);
            memSentList = ToArray(found);
            return result;
        }
        /// <summary>
        /// Same as SentCheck, with comStuId and teaExerId also passed to the business check.
        /// </summary>
        public int SentCheckBySimilarStu(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount, int stuExerId, int comStuId, int teaExerId)
        {
            List<MatchSent> found;
            int result = new ExerSentBll(Db2).SentCheckBySimilarStu(sent, matchSum, topCount, out pMsg, out found, stuExerId, comStuId, teaExerId);
            memSentList = ToArray(found);
            return result;
        }
        /// <summary>
        /// Checks against the sentence library, so there is no essay id and no list of essays to
        /// exclude.
        /// </summary>
        public int SentLibSentCheck(out string pMsg, out MatchSent[] memSentList, string sent, int matchSum, int topCount)
        {
            List<MatchSent> found;
            int result = new SentLibBll(Db2).SentCheck(sent, matchSum, topCount, out pMsg, out found);
            memSentList = ToArray(found);
            return result;
        }
        /// <summary>
        /// Runs on the text alone and touches no database.
        /// </summary>
        public SentsEntity[] SpellAndGrammarErrorStatistics(string inputString) { return new Analysis().SpellAndGrammarErrorStatistics(inputString).ToArray(); }
        /// <summary>
        /// A null sentence list from GetDocSent becomes an empty array, so the client always gets
        /// an array.
        /// </summary>
        public string[] SplitSents(string inputString) { List<string> sents = new Analysis().GetDocSent(inputString); return sents == null ? new string[0] : sents.ToArray(); }
        public bool UpdateExerFile(ExerFile exerFile) { return new ExerFileBll(Db2).UpdateExerFile(exerFile); }
        public bool UpdateMarkTemplate(MarkingTemplate markTemplate) { return new MarkingTemplateBll(Db2).UpdateMarkTemplate(markTemplate); }
        public bool UpdateSentMarkUserCheck(SentMarkUserCheck sentMarkUserCheck) { return new SentMarkUserCheckBll(Db2).UpdateSentMarkUserCheck(sentMarkUserCheck); }
        /// <summary>
        /// Saves whatever fields the client sends back in the StuExer, including SinmilarExer and
        /// the voice-comment reference.
        /// </summary>
        public bool UpdateStuExer(StuExer stuExer) { return new StuExerDao(Db2).UpdateStuExer(stuExer); }
        public bool UpdateTeachExer(TeachExer teachExer) { return new TeachExerBll(Db2).UpdateTeachExer(teachExer); }
        public bool UpdateTeachExerTheme(TeachExerTheme teachExerTheme) { return new TeachExerThemeBll(Db2).UpdateTeachExerTheme(teachExerTheme); }
        public bool UpdateTheachExerCategory(TheachExerCategory theachExerCategory) { return new TheachExerCategoryBll(Db2).UpdateTheachExerCategory(theachExerCategory); }
        public bool UpdateUserCheckType(UserCheckType userCheckType) { return new UserCheckTypeBll(Db2).UpdateUserCheckType(userCheckType); }
        /// <summary>
        /// Called once per chunk. FileStore.Save answers with the offset reached and, when the file
        /// is complete, its paths.
        /// </summary>
        public FileUploadMessage UploadFile(FileUploadMessage file, string fileCategory) { return FileStore.Save(file, fileCategory); }
        /// <summary>A voice comment goes under its category, teacher and assignment.</summary>
        public FileUploadMessage UploadVoiceRecordFile(FileUploadMessage message, string fileCategory, int teaId, int teaExerId) { return FileStore.Save(message, fileCategory, teaId.ToString(), teaExerId.ToString()); }

        /// <summary>
        /// Backs Db2. It stays null until some operation first needs the database, and Out checks
        /// it to skip contexts that were never created.
        /// </summary>
        private WriteSysEntities area2Db;

        /// <summary>One context for the whole call (the service is PerCall), handed to the business classes.</summary>
        private WriteSysEntities Db2 { get { return area2Db ?? (area2Db = WriteSysEntity.DBManager.DBContextManager.GetDBContext()); } }

        /// <summary>
        /// Entities leave with lazy loading off, so that serialising one sends what was loaded, not every
        /// row its navigation properties reach.
        /// </summary>
        private T Out<T>(T result)
        {
            // Lazy loading is turned off for the whole context, not for one result. Any navigation
            // property read afterwards in the same instance is no longer loaded on demand, so
            // projections must finish before Out is called. Results built through StuEntity or
            // TeaEntity never reach Out, and lazy loading stays on for them.
            if (area2Db != null) area2Db.ContextOptions.LazyLoadingEnabled = false;
            return result;
        }

        /// <summary>The classes of a teacher's teaching links, each once.</summary>
        private ClassSet[] Classes(IQueryable<TeachClass> links) { return Out(links.ToList().Select(l => l.ClassSet).Where(c => c != null).Distinct().ToArray()); }

        /// <summary>A teacher's mark on a sentence as the marking windows list it.</summary>
        private CheckTypeAndContent UserCheck(int sentId, int checkId, int typeId, string content)
        {
            // One query per mark. A type id with no row gives an empty type name instead of
            // failing.
            UserCheckType type = new UserCheckTypeBll(Db2).GetUserCheckTypeById(typeId);
            // isUserCheck = 1 tags each entry as a teacher's own mark.
            return new CheckTypeAndContent { sentId = sentId, checkId = checkId, checkType = type == null ? "" : type.UserCheckTypeName.Trim(), checkContent = content, isUserCheck = 1 };
        }

        /// <summary>
        /// For the tagged words (word/TAG) whose base forms (primaryForms) are in the dictionary, the base form
        /// and its extended words (synonyms, antonyms ...) by word type, each entry ending with "\r\n##".
        /// </summary>
        private string ExtendsContent(string[] tagged, Func<UtileBll, string, List<string>> primaryForms)
        {
            // One UtileBll serves every word, both to test words and to produce base forms and
            // extension text.
            UtileBll util = new UtileBll();
            StringBuilder result = new StringBuilder();
            foreach (string w in tagged)
            {
                // Skips words without a tag, or starting with '/' (IndexOf <= 0), and words
                // JudgeIsSearchWord rejects.
                if (w.IndexOf('/') <= 0 || !util.JudgeIsSearchWord(w)) continue;
                // A null list of base forms counts as no forms, so the word is skipped.
                foreach (string form in primaryForms(util, w) ?? new List<string>())
                {
                    // Forms are looked up lower-cased and the first matching dictionary entry is
                    // used.
                    WordDict word = new WordDictBll(Db2).GetWordDictByWordEqual(form.ToLower()).FirstOrDefault();
                    if (word == null) continue;
                    List<ExendsEntity> extends = new ExendsBll(Db2).GetExendsByWordDicId(word.WordDictID).ToList().Select(e => new ExendsEntity
                    {
                        WordTypeId = e.WordTypeId, WordTypeName = e.WordTypes == null ? "" : e.WordTypes.WordTypeName, ExendsSrc = e.ExendSrc, ExendsMeaning = e.ExendMeaning
                    }).ToList();
                    // The extension entries become one text. An empty text means the word adds
                    // nothing to the result.
                    string content = util.GetCheckExtendsContent(extends);
                    // Entries look like "word content\r\n##". The '\r' survives the reply because
                    // KeepCrBinding's encoder writes it as an entity.
                    if (content != "") result.Append(word.Word + " " + content + "\r\n##");
                    // The loop stops at the first base form found in the dictionary, even when its
                    // content is empty. With forms [a, b] where only b is in the dictionary, b is
                    // used; if a were found, b would never be tried.
                    break;
                }
            }
            // "" when no tagged word had extended content.
            return result.ToString();
        }

        /// <summary>
        /// Similar-sentence check of the essays of an assignment (or of one of them) against the other essays of
        /// that assignment: each sentence is matched (threshold matchSum %) with the others' sentences, and the
        /// ids of the students whose essays share such sentences are kept in the essay's SinmilarExer
        /// ("12,37"). Answers a summary, or "false" when the check failed.
        /// </summary>
        private string SimilarExers(int teaExerId, int matchSum, int? stuExerId)
        {
            try
            {
                // The whole check shares the context Db2, so the essays loaded here are the ones
                // updated below.
                StuExerDao dao = new StuExerDao(Db2);
                List<StuExer> exers = dao.GetStuExerByTeachExerId(teaExerId).ToList();
                // Each essay's sentences are loaded once, with one query per essay, and reused
                // both as queries and as lookup keys.
                Dictionary<int, List<StuExerSent>> sents = exers.ToDictionary(e => e.StuExerID, e => new StuExerSentBll(Db2).GetStuExerSentByStuExerId(e.StuExerID).ToList());
                // Maps every sentence of the assignment to its writer's id, with 0 for essays
                // without a student. A repeated sentence id would make ToDictionary throw, which
                // the catch turns into "false".
                Dictionary<int, int> writer = exers.SelectMany(e => sents[e.StuExerID].Select(s => new { s.StuExerSentId, Stu = e.SysUserID ?? 0 })).ToDictionary(s => s.StuExerSentId, s => s.Stu);
                int similarCount = 0;
                // With a stuExerId only that essay is checked and updated. Without one, every
                // essay is.
                foreach (StuExer exer in exers.Where(e => stuExerId == null || e.StuExerID == stuExerId))
                {
                    // The comparison set is every other essay of the assignment, so an essay is
                    // never matched against itself.
                    List<int> others = exers.Where(e => e.StuExerID != exer.StuExerID).Select(e => e.StuExerID).ToList();
                    SortedSet<int> similar = new SortedSet<int>();
                    // One SentCheck call per sentence, so an essay of 20 sentences costs 20 calls.
                    foreach (StuExerSent sent in sents[exer.StuExerID])
                    {
                        string msg;
                        List<MatchSent> matches;
                        // int.MaxValue as topCount keeps every match at or above matchSum instead
                        // of only the best few.
                        new StuExerSentDao(Db2).SentCheck(sent.SentContent, matchSum, int.MaxValue, out msg, out matches, exer.StuExerID, others);
                        // Matches whose sentence is not one of this assignment's sentences are
                        // ignored. The SortedSet removes duplicates and sorts writer ids, so
                        // matches from students 37, 12 and 37 give {12, 37}.
                        foreach (MatchSent m in matches ?? new List<MatchSent>()) if (writer.ContainsKey(m.sentId)) similar.Add(writer[m.sentId]);
                    }
                    // The field is overwritten even when nothing matched, so "" clears an earlier
                    // result.
                    exer.SinmilarExer = string.Join(",", similar);
                    if (similar.Count > 0) similarCount++;
                    // Each essay is saved as soon as it is checked. If a later essay throws, the
                    // earlier ones keep their new values while the reply is "false".
                    dao.UpdateStuExer(exer);
                }
                // The summary reports similarCount, the number of checked essays with at least one
                // similar sentence.
                return string.Format("查重完成：{0}篇作文与他人作文有相似句子。", similarCount);
            }
            catch (Exception e)
            {
                // Only the message is logged. The client sees the string "false", not the
                // exception.
                WriteSysLog.PrintLog(e.Message, "SimilarExers", "WriteSysService");
                return "false";
            }
        }

        /// <summary>An essay with its student, class and assignment, as the marking lists show it.</summary>
        private StuExerEntity StuEntity(StuExer s)
        {
            // Starts from the assignment's entity, then overwrites the fields both share with the
            // essay's own values. SysUserID, CorrectNum, ifAssistant, ifOutline, ifOutOfDate and
            // the prepare fields therefore describe the essay and its student, not the assignment
            // and its teacher. Without an assignment, the assignment fields stay at their
            // defaults.
            StuExerEntity e = s.TeachExer == null ? new StuExerEntity() : TeaEntity(s.TeachExer);
            e.StuExerID = s.StuExerID; e.TeachExerID = s.TeachExerID; e.SysUserID = s.SysUserID; e.StuExerTitle = s.StuExerTitle; e.StuExerContent = s.StuExerContent;
            e.StuExerSubmitTime = s.StuExerSubmitTime; e.CommentState = s.CommentState; e.ExerState = s.ExerState; e.DeadLine = s.DeadLine;
            e.MachineScore = s.MachineScore; e.MachineComment = s.MachineComment; e.TeacherScore = s.TeacherScore; e.TeacherComment = s.TeacherComment;
            e.WriteCount = s.WriteCount; e.CommentText = s.CommentText; e.HandWriteText = s.HandWriteText; e.IfShared = s.IfShared;
            e.IntPrepareOne = s.IntPrepareOne; e.IntPrepareTwo = s.IntPrepareTwo; e.StringPrepareOne = s.StringPrepareOne; e.OperationPath = s.OperationPath;
            // The DTO names differ from the entity's: StuMemo goes to StuExerMemo and SinmilarExer
            // to SimilarExer.
            e.StuExerMemo = s.StuMemo; e.SimilarExer = s.SinmilarExer; e.ifAssistant = s.ifAssistant; e.ifOutline = s.ifOutline; e.ifOutOfDate = s.ifOutOfDate;
            e.CorrectNum = s.CorrectNum ?? 0; e.isOutline = s.isOutline;
            Student stu = s.Student;
            e.RealName = stu == null ? null : stu.RealName;
            // The class comes from the student's ClassSetID, not from the classes the assignment
            // was given to. It is 0 when either is missing.
            e.ClassSetID = stu == null ? 0 : stu.ClassSetID ?? 0;
            e.ClassName = stu == null || stu.ClassSet == null ? null : stu.ClassSet.ClassName;
            return e;
        }

        /// <summary>An assignment with its type, category, classes, the number of their students, of essays written for it and of those marked.</summary>
        private StuExerEntity TeaEntity(TeachExer t)
        {
            // The category is fetched with a separate query by id. A null CategoryID leaves
            // CategoryName null.
            Category category = t.CategoryID == null ? null : new CategoryBll(Db2).GetCategoryById(t.CategoryID.Value);
            // Counts are read through navigation properties while lazy loading is on. For classes
            // of 30 and 28 students with 40 essays, 25 of them in CommentState "2", ShouldSubNum
            // is 58, AlreadyDoNum 40 and AlreadyCommentNum 25. Links whose ClassSet is missing add
            // neither a name nor students.
            return new StuExerEntity
            {
                TeachExerID = t.TeachExerID, SysUserID = t.SysUserID, TeachExerTitle = t.TeachExerTitle, TeachExerDesc = t.TeachExerDesc, PublishTime = t.PublishTime,
                ExerEndTime = t.ExerEndTime, ExerMakeTime = t.ExerMakeTime, ExerType = t.ExerType, IfPublish = t.IfPublish, IfHandWrite = t.IfHandWrite,
                IfTimeExer = t.IfTimeExer, WriteDur = t.WriteDur, IfShowSent = t.IfShowSent, IfShowWord = t.IfShowWord, ISSection = t.ISSection,
                SectionCount = t.SectionCount, StartParagraphContent = t.StartParagraphContent, TailerParagraphContent = t.TailerParagraphContent,
                TeachExerRefDoc = t.TeachExerRefDoc, WordNum = t.WordNum ?? 0, ifAssistant = t.ifAssistant, ifOutline = t.ifOutline, ifOutOfDate = t.ifOutOfDate,
                CorrectNum = t.CorrectNum ?? 0, ArticleTypeID = t.ArticleTypeID ?? 0, ArticleTypeName = t.ArticleType == null ? null : t.ArticleType.ArticleTypeName,
                CategoryID = t.CategoryID, CategoryName = category == null ? null : category.CategoryName,
                ClassName = string.Join(",", t.TeachExerClass.Where(c => c.ClassSet != null).Select(c => c.ClassSet.ClassName)), AlreadyDoNum = t.StuExer.Count,
                ShouldSubNum = t.TeachExerClass.Where(c => c.ClassSet != null).Sum(c => c.ClassSet.Student.Count), AlreadyCommentNum = t.StuExer.Count(s => s.CommentState == "2")
            };
        }

        /// <summary>An earlier version of an essay, as the history windows show it.</summary>
        private static StuHisExerEntity HisEntity(StuHistoryExer h)
        {
            // Copies columns only, without navigation properties. Null ids and counts become 0,
            // null dates become DateTime.MinValue, and scores are cast to float with 0 for null.
            return new StuHisExerEntity
            {
                StuHisExerID = h.StuHistoryExerID, StuExerID = h.StuExerID ?? 0, TeachExerID = h.TeachExerID ?? 0, SysUserID = h.SysUserID ?? 0,
                StuExerTitle = h.StuExerTitle, StuExerContent = h.StuExerContent, StuExerSubmitTime = h.StuExerSubmitTime ?? DateTime.MinValue,
                CommentState = h.CommentState, ExerState = h.ExerState, DeadLine = h.DeadLine ?? DateTime.MinValue, MachineScore = (float)(h.MachineScore ?? 0),
                MachineComment = h.MachineComment, TeacherScore = (float)(h.TeacherScore ?? 0), TeacherComment = h.TeacherComment, WriteCount = h.WriteCount,
                CommentText = h.CommentText, HandWriteText = h.HandWriteText, IfShared = h.IfShared, IntPrepareOne = h.IntPrepareOne ?? 0,
                IntPrepareTwo = h.IntPrepareTwo ?? 0, StringPrepareOne = h.StringPrepareOne
            };
        }
    }
}
