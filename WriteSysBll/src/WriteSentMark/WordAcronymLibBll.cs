/*
 * Forwards create, update, delete and lookup calls for WordAcronymLib records to
 * WordAcronymLibDao. Each call builds a fresh DAO over the WriteSysEntities context that this
 * object holds. Every failure is logged with its method label and the class name, then turned into
 * false for writes or null for reads instead of being rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteSentMark;


namespace WriteSysBll.WriteSentMark
{
    public class WordAcronymLibBll
    {
        private const string className = "WordAcronymLibBll";
        /// <summary>
        /// Context handed to each WordAcronymLibDao. It stays null if the parameterless
        /// constructor's lookup throws.
        /// </summary>
        private WriteSysEntities DBContext;
        public WordAcronymLibBll()
        {
            // A failed context lookup is swallowed silently, so construction always completes.
            try { DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        public WordAcronymLibBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

             //添加自定义缩写词语
        public bool InsertWordAcronymLib(WordAcronymLib m_WordAcronymLib)
        {
            try
            {
                WordAcronymLibDao wordacronymlibdao = new WordAcronymLibDao(DBContext);
                // Returns the DAO's success flag. False also covers a caught exception, so the two
                // cases look alike to callers.
                return wordacronymlibdao.InsertWordAcronymLib(m_WordAcronymLib);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "InsertWordAcronymLib", className); return false; }
        }

             //跟新自定义缩写词语
        public bool UpdateWordAcronymLib(WordAcronymLib m_WordAcronymLib)
        {
            try
            {
                WordAcronymLibDao wordacronymlibdao = new WordAcronymLibDao(DBContext);
                // The update result comes straight from the DAO; exceptions are logged and
                // reported as false.
                return wordacronymlibdao.UpdateWordAcronymLib(m_WordAcronymLib);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "UpdateWordAcronymLib", className); return false; }
        }

             //删除自定义缩写词语
        public bool DeleteWordAcronymLib(int m_WordAcronymLibId)
        {
            try
            {
                WordAcronymLibDao wordacronymlibdao = new WordAcronymLibDao(DBContext);
                // Deletes one entry by ID; false covers both a DAO refusal and a logged exception.
                return wordacronymlibdao.DeleteWordAcronymLib(m_WordAcronymLibId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteWordAcronymLib", className); return false; }
        }

             //按照ID检索自定义缩写词语
        public WordAcronymLib GetWordAcronymLibById(int m_WordAcronymLibId)
        {
            try
            {
                WordAcronymLibDao wordacronymlibdao = new WordAcronymLibDao(DBContext);
                // Null covers both a null DAO result for this ID and a caught exception.
                return wordacronymlibdao.GetWordAcronymLibById(m_WordAcronymLibId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetWordAcronymLibById", className); return null; }
        }

            //列出全部自定义缩写词语
        public IQueryable<WordAcronymLib> GetAllWordAcronymLib()
        {
            try
            {
                WordAcronymLibDao wordacronymlibdao = new WordAcronymLibDao(DBContext);
                // If the DAO's query is deferred, errors raised later, when the caller enumerates
                // it, fall outside this try.
                return wordacronymlibdao.GetAllWordAcronymLib();
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllWordAcronymLib", className); return null; }
        }
    }
}
