/*
 * Declares the sentence-library, theme and function, courseware and corpus-search operations of
 * the WCF contract, joined to the other partial declarations of IWriteSysService. The corpus
 * searches return an int and pass their rows back through out parameters, which WCF puts in the
 * reply alongside that int. One call therefore carries the rows, a message and, except for the
 * file-based variants, a pattern string. The convert operations likewise return an int, with the
 * result text in an out string. Search results are typed with WriteSysLinq.DB entities, while the
 * library look-ups and inserts use the SentLib that the using directives resolve.
 */
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Sentence library, topics, functions, courseware, corpus search: 64 operations.
    public partial interface IWriteSysService
    {
        [OperationContract] bool AddCourseType(CourseWareType mCourseType);
        [OperationContract] bool AddCourseWare(CourseWare courseWare);
        [OperationContract] int convertAdvanceResult(out string strSentLib, int type, string srcSent, string strKeyWord, string strIncludeWord, string strExcludeWord, int leftDistance, int rightDistance);
        /// <summary>
        /// arrStr is a string array, so the whole list travels in the request message and counts
        /// against the binding's message size quota.
        /// </summary>
        [OperationContract] int convertFileResult(out string sentMent, int simpleType, string meaStr, string[] arrStr);
        [OperationContract] int convertSimpleResult(out string resultString, int simpleType, string srcSent, string gSearchKey);
        /// <summary>
        /// WriteSysLinq is not imported, so the element type is written in full. It is a different
        /// CLR type, and a different data contract, from the SentLib that GetAllSentByCataOrArtic
        /// returns.
        /// </summary>
        [OperationContract] int CorpusAdvanceSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId);
        [OperationContract] int CorpusFileSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId);
        /// <summary>
        /// The Ex variant takes the key words as an array, where CorpusFileSearch takes a fileName.
        /// </summary>
        [OperationContract] int CorpusFileSearchEx(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId);
        [OperationContract] int CorpusLimitSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId);
        /// <summary>
        /// startCount and themeId end every corpus search's parameter list in this file, after the
        /// search-specific arguments.
        /// </summary>
        [OperationContract] int CorpusSearch(out WriteSysLinq.DB.SentLib[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId);
        [OperationContract] bool DelCourseWare(int courseWareId);
        [OperationContract] bool DeleteCourseType(int id);
        [OperationContract] bool DeleteFunction(int themeWordId);
        [OperationContract] bool DeleteFunctionType(int themeWordId);
        [OperationContract] bool DeleteFunctionWord(int themeWordId);
        [OperationContract] bool DeleteFunctionWordType(int themeWordId);
        [OperationContract] bool DeleteFunThemeWordType(int themeWordTypeId);
        [OperationContract] bool DeleteSentLib(int sentLibId);
        [OperationContract] bool DeletFunTheme(int funThemeId);
        [OperationContract] bool DeletFunThemeType(int funThemeTypeId);
        [OperationContract] bool DeletFunThemeWord(int funThemeWordId);
        [OperationContract] CourseWareType[] GetAllCourseTypeByTea(int id);
        [OperationContract] FileType[] GetAllFileType();
        [OperationContract] Function[] GetAllFunction();
        [OperationContract] FunTheme[] GetAllFunTheme();
        [OperationContract] SentLib[] GetAllSentByCataOrArtic(int articleTypeID, int categoryID); // the client passes the article type first
        [OperationContract] CourseWare GetCourseWareById(int courseWareId);
        /// <summary>
        /// teaId is an int?[] array, not a single id.
        /// </summary>
        [OperationContract] CourseWareEntity[] GetCourseWareByPageEx(out PageInfo pageinfo, int?[] teaId, PageInfo page);
        [OperationContract] CourseWareEntity[] GetCourseWareEx(int?[] userList);
        [OperationContract] long GetFileSize(string serverfile);
        /// <summary>
        /// pos and size are long, matching the long that GetFileSize returns, while bufSize is an
        /// int.
        /// </summary>
        [OperationContract] FileUploadMessage GetFileUploadMessage(string serverfile, int bufSize, long pos, long size);
        [OperationContract] FunctionType[] GetFunctionTypeByFunctionId(int themeId);
        [OperationContract] FunctionWord[] GetFunctionWordByFunctionTypeId(int themeId);
        [OperationContract] FunctionWord GetFunctionWordById(int themeId);
        [OperationContract] FunctionWordType[] GetFunctionWordTypeByWordId(int themeId);
        [OperationContract] ThemeWord GetFunThemeWordById(int funThemeId);
        /// <summary>
        /// The category id comes before the article type id here, the reverse of
        /// GetAllSentByCataOrArtic's order.
        /// </summary>
        [OperationContract] SentLib[] GetSentByConditions(string srcSent, int categoryID, int articleTypeID);
        [OperationContract] SentLib[] getSentLibByPageOrTheme(out PageInfo page1, SentLibFilter filter, PageInfo page);
        [OperationContract] int GetSysLibCountByThemeId(int themeId);
        [OperationContract] ThemeType[] GetThemeTypeByThemeId(int funThemeId);
        [OperationContract] ThemeWord[] GetThemeWordByThemeTypeId(int funThemeId);
        [OperationContract] ThemeWordType[] GetThemeWordTypeByThemeWordId(int themeId);
        [OperationContract] bool InserFunction(Function themeWord);
        [OperationContract] bool InserFunctionType(FunctionType themeWord);
        [OperationContract] bool InsertASent(SentLib sentLib);
        [OperationContract] bool InsertFunctionWord(FunctionWord themeWord);
        [OperationContract] bool InsertFunctionWordType(FunctionWordType themeWord);
        [OperationContract] bool InsertFunTheme(FunTheme funTheme);
        [OperationContract] bool InsertFunThemeType(ThemeType funThemeType);
        [OperationContract] bool InsertFunThemeWord(ThemeWord funThemeWord);
        [OperationContract] bool InsertFunThemeWordType(ThemeWordType themeWordType);
        /// <summary>
        /// InsertSentLib returns an int, while InsertASent, which takes the same SentLib type,
        /// returns bool.
        /// </summary>
        [OperationContract] int InsertSentLib(SentLib sentLib);
        [OperationContract] WordDict SelectWordByWord(string keyWord);
        /// <summary>
        /// The StuExer searches mirror the corpus searches with the same parameters, but return
        /// WriteSysLinq.DB.StuExerSent rows.
        /// </summary>
        [OperationContract] int StuExerCorpusAdvanceSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId);
        [OperationContract] int StuExerCorpusFileSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId);
        [OperationContract] int StuExerCorpusFileSearchEx(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId);
        [OperationContract] int StuExerCorpusSearch(out WriteSysLinq.DB.StuExerSent[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId);
        [OperationContract] bool UpdateFunction(Function themeWord);
        [OperationContract] bool UpdateFunctionType(FunctionType themeWord);
        [OperationContract] bool UpdateFunctionWord(FunctionWord themeWord);
        [OperationContract] bool UpdateFunTheme(FunTheme wordDict);
        [OperationContract] bool UpdateFunThemeType(ThemeType funThemeType);
        [OperationContract] bool UpdateFunThemeWord(ThemeWord funThemeWord);
        [OperationContract] bool UpdateSentLib(SentLib sentLib);
    }
}
