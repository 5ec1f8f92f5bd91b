using System;
using System.IO;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysService
{
    // Area 5: sentence library, topics, functions, courseware, corpus search (J48-J52).
    public partial class WriteSysService
    {
        public bool AddCourseType(CourseWareType mCourseType) { throw new NotImplementedException(); }
        public bool AddCourseWare(CourseWare courseWare) { throw new NotImplementedException(); }
        public int convertAdvanceResult(out string strSentLib, int type, string srcSent, string strKeyWord, string strIncludeWord, string strExcludeWord, int leftDistance, int rightDistance) { throw new NotImplementedException(); }
        public int convertFileResult(out string sentMent, int simpleType, string meaStr, string[] arrStr) { throw new NotImplementedException(); }
        public int convertSimpleResult(out string resultString, int simpleType, string srcSent, string gSearchKey) { throw new NotImplementedException(); }
        public int CorpusAdvanceSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId) { throw new NotImplementedException(); }
        public int CorpusFileSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId) { throw new NotImplementedException(); }
        public int CorpusFileSearchEx(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId) { throw new NotImplementedException(); }
        public int CorpusLimitSearch(out WriteSysLinq.DB.SentLib[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int startCount, int themeId) { throw new NotImplementedException(); }
        public int CorpusSearch(out WriteSysLinq.DB.SentLib[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId) { throw new NotImplementedException(); }
        public bool DelCourseWare(int courseWareId) { throw new NotImplementedException(); }
        public bool DeleteCourseType(int id) { throw new NotImplementedException(); }
        public bool DeleteFunction(int themeWordId) { throw new NotImplementedException(); }
        public bool DeleteFunctionType(int themeWordId) { throw new NotImplementedException(); }
        public bool DeleteFunctionWord(int themeWordId) { throw new NotImplementedException(); }
        public bool DeleteFunctionWordType(int themeWordId) { throw new NotImplementedException(); }
        public bool DeleteFunThemeWordType(int themeWordTypeId) { throw new NotImplementedException(); }
        public bool DeleteSentLib(int sentLibId) { throw new NotImplementedException(); }
        public bool DeletFunTheme(int funThemeId) { throw new NotImplementedException(); }
        public bool DeletFunThemeType(int funThemeTypeId) { throw new NotImplementedException(); }
        public bool DeletFunThemeWord(int funThemeWordId) { throw new NotImplementedException(); }
        public CourseWareType[] GetAllCourseTypeByTea(int id) { throw new NotImplementedException(); }
        public FileType[] GetAllFileType() { throw new NotImplementedException(); }
        public Function[] GetAllFunction() { throw new NotImplementedException(); }
        public FunTheme[] GetAllFunTheme() { throw new NotImplementedException(); }
        public SentLib[] GetAllSentByCataOrArtic(int categoryID, int articleTypeID) { throw new NotImplementedException(); }
        public CourseWare GetCourseWareById(int courseWareId) { throw new NotImplementedException(); }
        public CourseWareEntity[] GetCourseWareByPageEx(out PageInfo pageinfo, int?[] teaId, PageInfo page) { throw new NotImplementedException(); }
        public CourseWareEntity[] GetCourseWareEx(int?[] userList) { throw new NotImplementedException(); }
        public long GetFileSize(string serverfile) { throw new NotImplementedException(); }
        public FileUploadMessage GetFileUploadMessage(string serverfile, int bufSize, long pos, long size) { throw new NotImplementedException(); }
        public FunctionType[] GetFunctionTypeByFunctionId(int themeId) { throw new NotImplementedException(); }
        public FunctionWord[] GetFunctionWordByFunctionTypeId(int themeId) { throw new NotImplementedException(); }
        public FunctionWord GetFunctionWordById(int themeId) { throw new NotImplementedException(); }
        public FunctionWordType[] GetFunctionWordTypeByWordId(int themeId) { throw new NotImplementedException(); }
        public ThemeWord GetFunThemeWordById(int funThemeId) { throw new NotImplementedException(); }
        public SentLib[] GetSentByConditions(string srcSent, int categoryID, int articleTypeID) { throw new NotImplementedException(); }
        public SentLib[] getSentLibByPageOrTheme(out PageInfo page1, SentLibFilter filter, PageInfo page) { throw new NotImplementedException(); }
        public int GetSysLibCountByThemeId(int themeId) { throw new NotImplementedException(); }
        public ThemeType[] GetThemeTypeByThemeId(int funThemeId) { throw new NotImplementedException(); }
        public ThemeWord[] GetThemeWordByThemeTypeId(int funThemeId) { throw new NotImplementedException(); }
        public ThemeWordType[] GetThemeWordTypeByThemeWordId(int themeId) { throw new NotImplementedException(); }
        public bool InserFunction(Function themeWord) { throw new NotImplementedException(); }
        public bool InserFunctionType(FunctionType themeWord) { throw new NotImplementedException(); }
        public bool InsertASent(SentLib sentLib) { throw new NotImplementedException(); }
        public bool InsertFunctionWord(FunctionWord themeWord) { throw new NotImplementedException(); }
        public bool InsertFunctionWordType(FunctionWordType themeWord) { throw new NotImplementedException(); }
        public bool InsertFunTheme(FunTheme funTheme) { throw new NotImplementedException(); }
        public bool InsertFunThemeType(ThemeType funThemeType) { throw new NotImplementedException(); }
        public bool InsertFunThemeWord(ThemeWord funThemeWord) { throw new NotImplementedException(); }
        public bool InsertFunThemeWordType(ThemeWordType themeWordType) { throw new NotImplementedException(); }
        public int InsertSentLib(SentLib sentLib) { throw new NotImplementedException(); }
        public WordDict SelectWordByWord(string keyWord) { throw new NotImplementedException(); }
        public int StuExerCorpusAdvanceSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, out string patten, int type, string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int startCount, int themeId) { throw new NotImplementedException(); }
        public int StuExerCorpusFileSearch(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string fileName, int startCount, int themeId) { throw new NotImplementedException(); }
        public int StuExerCorpusFileSearchEx(out WriteSysLinq.DB.StuExerSent[] returnstuExerList, out string msg, int type, string[] keyWordList, int startCount, int themeId) { throw new NotImplementedException(); }
        public int StuExerCorpusSearch(out WriteSysLinq.DB.StuExerSent[] returnList, out string msg, out string patten, int type, string keyWord, int startCount, int themeId) { throw new NotImplementedException(); }
        public bool UpdateFunction(Function themeWord) { throw new NotImplementedException(); }
        public bool UpdateFunctionType(FunctionType themeWord) { throw new NotImplementedException(); }
        public bool UpdateFunctionWord(FunctionWord themeWord) { throw new NotImplementedException(); }
        public bool UpdateFunTheme(FunTheme wordDict) { throw new NotImplementedException(); }
        public bool UpdateFunThemeType(ThemeType funThemeType) { throw new NotImplementedException(); }
        public bool UpdateFunThemeWord(ThemeWord funThemeWord) { throw new NotImplementedException(); }
        public bool UpdateSentLib(SentLib sentLib) { throw new NotImplementedException(); }
    }
}
