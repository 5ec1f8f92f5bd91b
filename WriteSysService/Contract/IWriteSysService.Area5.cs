using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 5: sentence library, topics, functions, courseware, corpus search (J48-J52). 64 operations; the comment gives the jobs that call each one.
    public partial interface IWriteSysService
    {
        [OperationContract] bool AddCourseType(CourseWareType mCourseType); // J51
        [OperationContract] bool AddCourseWare(CourseWare courseWare); // J51
        [OperationContract] int convertAdvanceResult(out string strSentLib, int type, string srcSent, string strKeyWord, string strIncludeWord, string strExcludeWord, int leftDistance, int rightDistance); // J52
        [OperationContract] int convertFileResult(out string sentMent, int simpleType, string meaStr, string[] arrStr); // J52
        [OperationContract] int convertSimpleResult(out string resultString, int simpleType, string srcSent, string gSearchKey); // J52
        [OperationContract] int CorpusAdvanceSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId); // J52
        [OperationContract] int CorpusFileSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId); // J52
        [OperationContract] int CorpusFileSearchEx(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId); // J52
        [OperationContract] int CorpusLimitSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId); // J52
        [OperationContract] int CorpusSearch(out WriteSysLinq.DB.SentLib[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId); // J52
        [OperationContract] bool DelCourseWare(int courseWareId); // J51
        [OperationContract] bool DeleteCourseType(int id); // J51
        [OperationContract] bool DeleteFunction(int themeWordId); // J50
        [OperationContract] bool DeleteFunctionType(int themeWordId); // J50
        [OperationContract] bool DeleteFunctionWord(int themeWordId); // J50
        [OperationContract] bool DeleteFunctionWordType(int themeWordId); // J50
        [OperationContract] bool DeleteFunThemeWordType(int themeWordTypeId); // J49
        [OperationContract] bool DeleteSentLib(int sentLibId); // J48
        [OperationContract] bool DeletFunTheme(int funThemeId); // J49
        [OperationContract] bool DeletFunThemeType(int funThemeTypeId); // J49
        [OperationContract] bool DeletFunThemeWord(int funThemeWordId); // J49
        [OperationContract] CourseWareType[] GetAllCourseTypeByTea(int id); // J51
        [OperationContract] FileType[] GetAllFileType(); // J51
        [OperationContract] Function[] GetAllFunction(); // J50
        [OperationContract] FunTheme[] GetAllFunTheme(); // J49
        [OperationContract] SentLib[] GetAllSentByCataOrArtic(int articleTypeID, int categoryID); // J48 (the client passes the article type first)
        [OperationContract] CourseWare GetCourseWareById(int courseWareId); // J51
        [OperationContract] CourseWareEntity[] GetCourseWareByPageEx(out PageInfo pageinfo, int?[] teaId, PageInfo page); // J51
        [OperationContract] CourseWareEntity[] GetCourseWareEx(int?[] userList); // J51
        [OperationContract] long GetFileSize(string serverfile); // J51
        [OperationContract] FileUploadMessage GetFileUploadMessage(string serverfile, int bufSize, long pos, long size); // J51
        [OperationContract] FunctionType[] GetFunctionTypeByFunctionId(int themeId); // J50
        [OperationContract] FunctionWord[] GetFunctionWordByFunctionTypeId(int themeId); // J50
        [OperationContract] FunctionWord GetFunctionWordById(int themeId); // J50
        [OperationContract] FunctionWordType[] GetFunctionWordTypeByWordId(int themeId); // J50
        [OperationContract] ThemeWord GetFunThemeWordById(int funThemeId); // J49
        [OperationContract] SentLib[] GetSentByConditions(string srcSent, int categoryID, int articleTypeID); // J48
        [OperationContract] SentLib[] getSentLibByPageOrTheme(out PageInfo page1, SentLibFilter filter, PageInfo page); // J48
        [OperationContract] int GetSysLibCountByThemeId(int themeId); // J52
        [OperationContract] ThemeType[] GetThemeTypeByThemeId(int funThemeId); // J49
        [OperationContract] ThemeWord[] GetThemeWordByThemeTypeId(int funThemeId); // J49
        [OperationContract] ThemeWordType[] GetThemeWordTypeByThemeWordId(int themeId); // J49
        [OperationContract] bool InserFunction(Function themeWord); // J50
        [OperationContract] bool InserFunctionType(FunctionType themeWord); // J50
        [OperationContract] bool InsertASent(SentLib sentLib); // J48
        [OperationContract] bool InsertFunctionWord(FunctionWord themeWord); // J50
        [OperationContract] bool InsertFunctionWordType(FunctionWordType themeWord); // J50
        [OperationContract] bool InsertFunTheme(FunTheme funTheme); // J49
        [OperationContract] bool InsertFunThemeType(ThemeType funThemeType); // J49
        [OperationContract] bool InsertFunThemeWord(ThemeWord funThemeWord); // J49
        [OperationContract] bool InsertFunThemeWordType(ThemeWordType themeWordType); // J49
        [OperationContract] int InsertSentLib(SentLib sentLib); // J48
        [OperationContract] WordDict SelectWordByWord(string keyWord); // J49 J50
        [OperationContract] int StuExerCorpusAdvanceSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId); // J52
        [OperationContract] int StuExerCorpusFileSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId); // J52
        [OperationContract] int StuExerCorpusFileSearchEx(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId); // J52
        [OperationContract] int StuExerCorpusSearch(out WriteSysLinq.DB.StuExerSent[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId); // J52
        [OperationContract] bool UpdateFunction(Function themeWord); // J50
        [OperationContract] bool UpdateFunctionType(FunctionType themeWord); // J50
        [OperationContract] bool UpdateFunctionWord(FunctionWord themeWord); // J50
        [OperationContract] bool UpdateFunTheme(FunTheme wordDict); // J49
        [OperationContract] bool UpdateFunThemeType(ThemeType funThemeType); // J49
        [OperationContract] bool UpdateFunThemeWord(ThemeWord funThemeWord); // J49
        [OperationContract] bool UpdateSentLib(SentLib sentLib); // J48
    }
}
