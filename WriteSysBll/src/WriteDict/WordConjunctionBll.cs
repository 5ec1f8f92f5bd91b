/*
 * Offers insert, update, delete and lookup operations on WordConjunction records by forwarding
 * each call to a WordConjunctionDao built over this object's context. The DBContext field is the
 * only state: both constructors set it, and every method hands it to a new data-access object on
 * each call, so nothing else carries over between calls. Each method makes a single call inside a
 * try block, and on an exception logs the message with its own method name and the class tag, then
 * returns false or null instead of rethrowing. When a returned IQueryable is enumerated, that
 * happens after the method has returned and outside its try block, so errors raised then are
 * neither caught nor logged here.
 */
using System;
using System.Linq;
using WriteSysDao.WriteDict;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 词典管理--业务层
    /// </summary>
    public class WordConjunctionBll
    {
                #region Header

        /// <summary>
        /// Class tag recorded with each logged error.
        /// </summary>
        private const string className = "WordConjunctionBll";
        /// <summary>
        /// May be null if the parameterless constructor's lookup threw; methods pass it on
        /// unchecked.
        /// </summary>
        private WriteSysEntities DBContext;  
        
        /// <summary>
        /// Takes the context from DBContextManager, so a caller does not have to supply one.
        /// </summary>
        public WordConjunctionBll()
        {
            try
            {
                // A failure is swallowed and DBContext stays null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
               
            }
        }

        public WordConjunctionBll(WriteSysEntities mDBContext)
        {
            // Caller-supplied context, shared with other objects built over it.
            DBContext = mDBContext;
        }        
         

        #endregion

        #region WordConjunction 词典管理--业务层
        /// <summary>
        /// 创建词典数据
        /// </summary>
        /// <param name="m_WordConjunction"></param>
        /// <returns></returns>
        public bool InsertWordConjunction(WordConjunction m_WordConjunction)
        {
            // false stands for both a thrown error and an insert the data-access object rejected.
            try
            {
                // A new data-access object is made on every call over the same context; no
                // instance is kept in a field.
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                return mWordConjunctionDao.InsertWordConjunction(m_WordConjunction);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, so the stack trace and any inner exception
                // are lost.
                WriteSysLog.PrintLog(ex.Message, "InsertWordConjunction", className);
                return false;
            }
        }
        /// <summary>
        /// 更新词典内容
        /// </summary>
        /// <param name="m_WordConjunction"></param>
        /// <returns></returns>
        public bool UpdateWordConjunction(WordConjunction m_WordConjunction)
        {
            try
            {
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                // The boolean from the data-access object is returned as is; this layer adds no
                // validation of its own.
                return mWordConjunctionDao.UpdateWordConjunction(m_WordConjunction);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordConjunction", className);
                return false;
            }
        }
        /// <summary>
        /// 删除词典
        /// </summary>
        /// <param name="m_WordConjunctionId"></param>
        /// <returns></returns>
        public bool DeleteWordConjunction(int m_WordConjunctionId)
        {
            try
            {
                // The id passes through unchecked; a zero or negative id is handled, if at all, by
                // the data-access object.
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                return mWordConjunctionDao.DeleteWordConjunction(m_WordConjunctionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordConjunction", className);
                return false;
            }
        }
        /// <summary>
        /// 根据WordConjunctionId;
        /// </summary>
        /// <param name="m_WordConjunctionId"></param>
        /// <returns></returns>
        public WordConjunction GetWordConjunctionById(int m_WordConjunctionId)
        {
            try
            {
                // The id passes through unchecked; a zero or negative id is handled, if at all, by
                // the data-access object.
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                return mWordConjunctionDao.GetWordConjunctionById(m_WordConjunctionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionById", className);
                // null means either not found or a failed lookup.
                return null;
            }
        }

        /// <summary>
        /// 获得所有的词典
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordConjunction> GetAllWordConjunction()
        {
            try
            {
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                // Returns whatever the data-access object gives; no filtering or ordering is added
                // here.
                return mWordConjunctionDao.GetAllWordConjunction();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordConjunction", className);
                return null;
            }
        }
        /// <summary>
        /// A null return means an exception was caught and logged here, so callers must check for
        /// null before enumerating.
        /// </summary>
        public IQueryable<WordConjunction> GetWordConjunctionByWord(string WordKey)
        {
            try
            {
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                // WordKey passes through unchanged, including null or empty strings.
                return mWordConjunctionDao.GetWordConjunctionByWord(WordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionByWord", className);
                return null;
            }
        }

        /// <summary>
        /// Same as the word lookup above, but it also passes a level id to the data-access object.
        /// </summary>
        public IQueryable<WordConjunction> GetWordConjunctionByWordAndLevel(string keyWord, int wordLevelId)
        {
            try
            {
                WordConjunctionDao mWordConjunctionDao = new WordConjunctionDao(DBContext);
                // keyWord and wordLevelId pass through unchanged.
                return mWordConjunctionDao.GetWordConjunctionByWordAndLevel(keyWord, wordLevelId);
            }
            catch (Exception ex)
            {
                // The log tag matches the method name, so errors here can be found by searching
                // for it.
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionByWordAndLevel", className);
                return null;
            }
        }
        #endregion 
    }
}
