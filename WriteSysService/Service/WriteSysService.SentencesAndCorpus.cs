/*
 * Exposes the service's sentence-library, theme, function, courseware and corpus-search
 * operations, most of them thin pass-throughs that create a fresh business-layer object for each
 * call, so this file keeps no state between calls. The corpus searches get their hits from
 * CorpusSearchDeal as a List through an out parameter, turn it into an array with ToArray, and
 * return the business layer's integer result together with its message and pattern. The two paged
 * lists count the matching rows first, let Served settle the page, and then fetch only that page.
 * The private helpers at the end map null to null instead of throwing, so a failed query reaches
 * the client as a null array.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WriteSys.WriteSysService;
using WriteSysBll.CorpusResearchBll;
using WriteSysBll.FunThemeManage;
using WriteSysBll.WriteDict;
using WriteSysBll.WriteFile;
using WriteSysBll.WriteSent;
using WriteSysDao.SearchResultDeal;
using WriteSysEntity.DB;
using WriteSysUtil;
using LinqSentLib = WriteSysLinq.DB.SentLib;
using LinqStuExerSent = WriteSysLinq.DB.StuExerSent;

namespace WriteSysService
{
    // Sentence library, topics, functions, courseware, corpus search.
    public partial class WriteSysService
    {
        /// <summary>
        /// Each wrapper builds a new business-layer object for this one call and returns its bool
        /// unchanged; nothing is cached or shared between calls.
        /// </summary>
        public bool AddCourseType(CourseWareType mCourseType) { return new CourseWareTypeBll().AddCourseType(mCourseType); }
        public bool AddCourseWare(CourseWare courseWare) { return new CourseWareBll().InsertCourseWare(courseWare); }
        // The convert* operations mark up one found sentence for display; type picks the handler (1 exact, 2 vague, 3 regex, 4 rule).
        public int convertAdvanceResult(out string strSentLib, int type, string srcSent, string strKeyWord, string strIncludeWord, string strExcludeWord, int leftDistance, int rightDistance) { return SearchResultFactory.getInstance(type).convertAdvanceResult(srcSent, strKeyWord, strIncludeWord, strExcludeWord, leftDistance, rightDistance, out strSentLib); }
        /// <summary>
        /// arrStr goes straight through Enumerable.ToList rather than the ToList helper below, so a
        /// null array throws ArgumentNullException here instead of travelling as null.
        /// </summary>
        public int convertFileResult(out string sentMent, int simpleType, string meaStr, string[] arrStr) { return SearchResultFactory.getInstance(simpleType).convertFileResult(meaStr, arrStr.ToList(), out sentMent); }
        public int convertSimpleResult(out string resultString, int simpleType, string srcSent, string gSearchKey) { return SearchResultFactory.getInstance(simpleType).convertSimpleResult(srcSent, gSearchKey, out resultString); }
        /// <summary>
        /// CorpusSearchDeal fills list, msg and patten. A null list comes back to the client as a
        /// null array through ToArray, while ret is returned untouched so the client reads the
        /// outcome from it.
        /// </summary>
        public int CorpusAdvanceSearch(out LinqSentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId)
        {
            List<LinqSentLib> list;
            int ret = new CorpusSearchDeal().CorpusAdvanceSearch(type, keyWord, includeWord, excludeWord, leftDistance, rightDistance, startCount, themeId, out list, out msg, out patten);
            returnstuExerList = ToArray(list);
            return ret;
        }
        /// <summary>
        /// fileName is rewritten by LocalPath before the search opens it. The Ex variant below
        /// sends the keywords themselves to a different CorpusFileSearch overload instead of a
        /// file, and its null keyword array passes on as null.
        /// </summary>
        public int CorpusFileSearch(out LinqSentLib[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId)
        {
            List<LinqSentLib> list;
            int ret = new CorpusSearchDeal().CorpusFileSearch(type, LocalPath(fileName), startCount, themeId, out list, out msg);
            returnstuExerList = ToArray(list);
            return ret;
        }
        public int CorpusFileSearchEx(out LinqSentLib[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId)
        {
            List<LinqSentLib> list;
            int ret = new CorpusSearchDeal().CorpusFileSearch(type, ToList(keyWordList), startCount, themeId, out list, out msg);
            returnstuExerList = ToArray(list);
            return ret;
        }
        /// <summary>
        /// Passes leftWord and rightWord with both distances straight to CorpusLimitSearch; the
        /// hits are converted exactly as in the advanced search.
        /// </summary>
        public int CorpusLimitSearch(out LinqSentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId)
        {
            List<LinqSentLib> list;
            int ret = new CorpusSearchDeal().CorpusLimitSearch(type, keyWord, leftWord, rightWord, leftDistance, rightDistance, startCount, themeId, out list, out msg, out patten);
            returnstuExerList = ToArray(list);
            return ret;
        }
        /// <summary>
        /// This is the simplest search, with only a keyword, the start count and the theme; it
        /// converts its results the same way as the others.
        /// </summary>
        public int CorpusSearch(out LinqSentLib[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId)
        {
            List<LinqSentLib> list;
            int ret = new CorpusSearchDeal().CorpusSearch(type, keyWord, startCount, themeId, out list, out msg, out patten);
            returnList = ToArray(list);
            return ret;
        }
        public bool DelCourseWare(int courseWareId) { return new CourseWareBll().DeleteCourseWare(courseWareId); }
        public bool DeleteCourseType(int id) { return new CourseWareTypeBll().DeleteCourseType(id); }
        public bool DeleteFunction(int themeWordId) { return new FunctionBll().DeleteFunction(themeWordId); }
        public bool DeleteFunctionType(int themeWordId) { return new FunctionTypeBll().DeleteFunctionType(themeWordId); }
        public bool DeleteFunctionWord(int themeWordId) { return new FunctionWordBll().DeleteFunctionWord(themeWordId); }
        public bool DeleteFunctionWordType(int themeWordId) { return new FunctionWordTypeBll().DeleteFunctionWordType(themeWordId); }
        public bool DeleteFunThemeWordType(int themeWordTypeId) { return new ThemeWordTypeBll().DeleteThemeWordType(themeWordTypeId); }
        public bool DeleteSentLib(int sentLibId) { return new SentLibBll().DeleteSentLib(sentLibId); }
        public bool DeletFunTheme(int funThemeId) { return new FunThemeBll().DeleteFunTheme(funThemeId); }
        public bool DeletFunThemeType(int funThemeTypeId) { return new FunThemeTypeBll().DeleteFunThemeType(funThemeTypeId); }
        public bool DeletFunThemeWord(int funThemeWordId) { return new FunThemeWordBll().DeleteFunThemeWord(funThemeWordId); }
        public CourseWareType[] GetAllCourseTypeByTea(int id) { return ToArray(new CourseWareTypeBll().GetAllCourseTypeByTea(id)); }
        public FileType[] GetAllFileType() { return ToArray(new FileTypeBll().GetAllFileType()); }
        public Function[] GetAllFunction() { return ToArray(new FunctionBll().GetAllFunction()); }
        public FunTheme[] GetAllFunTheme() { return ToArray(new FunThemeBll().GetAllFunTheme()); }
        /// <summary>
        /// The arguments reach the business layer as categoryID, articleTypeID, the reverse of this
        /// method's own parameter order.
        /// </summary>
        public SentLib[] GetAllSentByCataOrArtic(int articleTypeID, int categoryID) { return ToArray(new SentLibBll().GetAllSentByCataOrArtic(categoryID, articleTypeID)); }
        public CourseWare GetCourseWareById(int courseWareId) { return new CourseWareBll().GetCourseWareById(courseWareId); }
        // The courseware list pages from 1; a page beyond the last is brought back to the last (the client shows the page answered).
        public CourseWareEntity[] GetCourseWareByPageEx(out PageInfo pageinfo, int?[] teaId, PageInfo page)
        {
            // A null teaId array becomes a null list for GetCourseWare. The query is not yet run,
            // so it can be counted and paged separately.
            IQueryable<CourseWare> all = new CourseWareBll().GetCourseWare(ToList(teaId));
            // Count() runs one query for the total. Served then uses it to settle the page that
            // the Skip and Take below read.
            pageinfo = Served(page, all.Count(), 1);
            // The order by CourseWareID gives each page a fixed set of rows. For example,
            // CurrentPage 3 with PageSize 10 skips (3 - 1) * 10 = 20 rows and takes rows 21 to 30.
            return ToCourseWareEntities(all.OrderBy(c => c.CourseWareID).Skip((pageinfo.CurrentPage - 1) * pageinfo.PageSize).Take(pageinfo.PageSize));
        }
        /// <summary>
        /// This is the same query as the paged list, returned whole in CourseWareID order.
        /// </summary>
        public CourseWareEntity[] GetCourseWareEx(int?[] userList) { return ToCourseWareEntities(new CourseWareBll().GetCourseWare(ToList(userList)).OrderBy(c => c.CourseWareID)); }
        // Courseware download: the client asks the stored file's length, then reads it chunk by chunk (its RelativeAddress names it).
        public long GetFileSize(string serverfile) { return FileStore.Size(serverfile); }
        /// <summary>
        /// Every chunk reports the file's full Length again together with the Offset it starts at,
        /// so the client can compare its position with Length after each read. pos and size choose
        /// the bytes that FileStore.Read returns.
        /// </summary>
        public FileUploadMessage GetFileUploadMessage(string serverfile, int bufSize, long pos, long size) { return new FileUploadMessage { Name = serverfile, Length = FileStore.Size(serverfile), Offset = pos, Data = FileStore.Read(serverfile, pos, size) }; }
        public FunctionType[] GetFunctionTypeByFunctionId(int themeId) { return ToArray(new FunctionTypeBll().GetFunctionTypeByFunctionId(themeId)); }
        public FunctionWord[] GetFunctionWordByFunctionTypeId(int themeId) { return ToArray(new FunctionWordBll().GetFunctionWordByFunctionTypeId(themeId)); }
        public FunctionWord GetFunctionWordById(int themeId) { return new FunctionWordBll().GetFunctionWordById(themeId); }
        public FunctionWordType[] GetFunctionWordTypeByWordId(int themeId) { return ToArray(new FunctionWordTypeBll().GetFunctionTypeByWordId(themeId)); }
        public ThemeWord GetFunThemeWordById(int funThemeId) { return new FunThemeWordBll().GetFunThemeWordById(funThemeId); }
        public SentLib[] GetSentByConditions(string srcSent, int categoryID, int articleTypeID) { return ToArray(new SentLibBll().GetSentByConditions(srcSent, categoryID, articleTypeID)); }
        // The sentence list pages from 0 (the client shows CurrentPage + 1); the count gives the number of pages.
        public SentLib[] getSentLibByPageOrTheme(out PageInfo page1, SentLibFilter filter, PageInfo page)
        {
            SentLibBll bll = new SentLibBll();
            // The count uses the same SrcSent and ThemeList as the fetch, so the page Served
            // settles matches the rows that are actually fetched. page1 is then passed to the
            // fetch, so the fetch reads the settled page rather than the one the client asked for.
            page1 = Served(page, bll.getAllSentCountByPro(filter.SrcSent, filter.ThemeList));
            return ToArray(bll.GetSentLibByStringCondition(filter.SrcSent, filter.ThemeList, page1));
        }
        public int GetSysLibCountByThemeId(int themeId) { return new SentLibBll().GetSysLibCountByThemeId(themeId); }
        public ThemeType[] GetThemeTypeByThemeId(int funThemeId) { return ToArray(new FunThemeTypeBll().GetThemeTypeByThemeId(funThemeId)); }
        public ThemeWord[] GetThemeWordByThemeTypeId(int funThemeId) { return ToArray(new FunThemeWordBll().GetThemeWordByThemeTypeId(funThemeId)); }
        public ThemeWordType[] GetThemeWordTypeByThemeWordId(int themeId) { return ToArray(new ThemeWordTypeBll().GetThemeWordTypeByThemeWordId(themeId)); }
        public bool InserFunction(Function themeWord) { return new FunctionBll().InserFunction(themeWord); }
        public bool InserFunctionType(FunctionType themeWord) { return new FunctionTypeBll().InserFunctionType(themeWord); }
        public bool InsertASent(SentLib sentLib) { return new SentLibBll().InsertASent(sentLib); }
        public bool InsertFunctionWord(FunctionWord themeWord) { return new FunctionWordBll().InsertFunctionWord(themeWord); }
        public bool InsertFunctionWordType(FunctionWordType themeWord) { return new FunctionWordTypeBll().InsertFunctionWordType(themeWord); }
        public bool InsertFunTheme(FunTheme funTheme) { return new FunThemeBll().InsertFunTheme(funTheme); }
        public bool InsertFunThemeType(ThemeType funThemeType) { return new FunThemeTypeBll().InsertFunThemeType(funThemeType); }
        public bool InsertFunThemeWord(ThemeWord funThemeWord) { return new FunThemeWordBll().InserFunThemeWord(funThemeWord); }
        public bool InsertFunThemeWordType(ThemeWordType themeWordType) { return new ThemeWordTypeBll().InsertThemeWordType(themeWordType); }
        // The client counts an insert as done when it answers 1: the sentence and its word index go in, a sentence already in the theme does not.
        public int InsertSentLib(SentLib sentLib) { return new SentLibBll().InsertSentLib(sentLib) ? 1 : 0; }
        public WordDict SelectWordByWord(string keyWord) { return new WordDictBll().SelectWordByWord(keyWord); }
        /// <summary>
        /// The StuExer searches follow the corpus searches above call for call, but they use
        /// CorpusSearchDeal's StuExer methods and return LinqStuExerSent rows; this file has no
        /// limit-search counterpart for them.
        /// </summary>
        public int StuExerCorpusAdvanceSearch(out LinqStuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId)
        {
            List<LinqStuExerSent> list;
            int ret = new CorpusSearchDeal().StuExerCorpusAdvanceSearch(type, keyWord, includeWord, excludeWord, leftDistance, rightDistance, startCount, themeId, out list, out msg, out patten);
            returnstuExerList = ToArray(list);
            return ret;
        }
        public int StuExerCorpusFileSearch(out LinqStuExerSent[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId)
        {
            List<LinqStuExerSent> list;
            // The same LocalPath conversion as CorpusFileSearch is applied before the file is
            // opened.
            int ret = new CorpusSearchDeal().StuExerCorpusFileSearch(type, LocalPath(fileName), startCount, themeId, out list, out msg);
            returnstuExerList = ToArray(list);
            return ret;
        }
        public int StuExerCorpusFileSearchEx(out LinqStuExerSent[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId)
        {
            List<LinqStuExerSent> list;
            int ret = new CorpusSearchDeal().StuExerCorpusFileSearch(type, ToList(keyWordList), startCount, themeId, out list, out msg);
            returnstuExerList = ToArray(list);
            return ret;
        }
        public int StuExerCorpusSearch(out LinqStuExerSent[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId)
        {
            List<LinqStuExerSent> list;
            int ret = new CorpusSearchDeal().StuExerCorpusSearch(type, keyWord, startCount, themeId, out list, out msg, out patten);
            returnList = ToArray(list);
            return ret;
        }
        public bool UpdateFunction(Function themeWord) { return new FunctionBll().UpdateFunction(themeWord); }
        public bool UpdateFunctionType(FunctionType themeWord) { return new FunctionTypeBll().UpdateFunctionType(themeWord); }
        public bool UpdateFunctionWord(FunctionWord themeWord) { return new FunctionWordBll().UpdateFunctionWord(themeWord); }
        public bool UpdateFunTheme(FunTheme wordDict) { return new FunThemeBll().UpdateFunTheme(wordDict); }
        public bool UpdateFunThemeType(ThemeType funThemeType) { return new FunThemeTypeBll().UpdateFunThemeType(funThemeType); }
        public bool UpdateFunThemeWord(ThemeWord funThemeWord) { return new FunThemeWordBll().UpdateFunThemeWord(funThemeWord); }
        public bool UpdateSentLib(SentLib sentLib) { return new SentLibBll().UpdateSentLib(sentLib); }

        // A null query or list (the business layer's failure) travels as null.
        private static T[] ToArray<T>(IEnumerable<T> items) { return items == null ? null : items.ToArray(); }
        /// <summary>
        /// This is the inverse of ToArray for incoming arrays, so a null array from the client
        /// reaches the business layer as null rather than throwing.
        /// </summary>
        private static List<T> ToList<T>(T[] items) { return items == null ? null : items.ToList(); }
        // An uploaded file's RelativePath is written with backslashes; the corpus search opens it where the separator may be '/'.
        private static string LocalPath(string fileName) { return fileName == null ? null : fileName.Replace('\\', Path.DirectorySeparatorChar); }

        /// <summary>
        /// Projects courseware rows into CourseWareEntity, taking the file type and course type
        /// names from the related FileType and CourseWareType rows.
        /// </summary>
        private static CourseWareEntity[] ToCourseWareEntities(IQueryable<CourseWare> query)
        {
            // Select is composed onto the query, so the projection, related names included, only
            // runs when ToArray enumerates it. A null query returns null without being touched.
            return ToArray(query == null ? null : query.Select(c => new CourseWareEntity
            {
                CourseWareId = c.CourseWareID, FileTypeName = c.FileType.FileTypeName, SysUserID = c.SysUserID, CourseWareTitle = c.CourseWareTitle,
                CourseWareDesc = c.CourseWareDesc, PhysicalAddress = c.PhysicalAddress, RelativeAddress = c.RelativeAddress, WebAddress = c.WebAddress,
                FtpAddress = c.FtpAddress, InputDate = c.InputDate, CourseTypeName = c.CourseWareType.CourseTypeName
            }));
        }
    }
}
