/*
 * Runs insert, update, delete and lookup operations on WordPhrase entities. Each call goes through
 * a fresh WordPhraseDao bound to the instance's WriteSysEntities context. The context is either
 * fetched from DBContextManager or passed in by the caller, and all calls on one object share it.
 * Exceptions are logged through WriteSysLog and mapped to false for the writes and null for the
 * lookups.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSentMark;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteSentMark
{
    public class WordPhraseBll
    {
        private const string className = "WordPhraseBll";
        private WriteSysEntities DBContext;

        public WordPhraseBll()
        {
            try
            {
                // An exception here is swallowed, leaving DBContext null, and that null is what
                // each WordPhraseDao later receives.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Stores the caller's context so that work done through this object uses that same
        /// instance.
        /// </summary>
        public WordPhraseBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertWordPhrase(WordPhrase m_WordPhrase)
        {
            try
            {
                WordPhraseDao demo = new WordPhraseDao(DBContext);
                // The DAO's boolean is passed back directly. False also covers a caught exception.
                return demo.InsertWordPhrase(m_WordPhrase);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordPhrase", className);
                return false;
            }
        }

        public bool UpdateWordPhrase(WordPhrase m_WordPhrase)
        {
            try
            {
                WordPhraseDao demo = new WordPhraseDao(DBContext);
                // The entity is handed to the DAO as is, with no checks in this layer.
                return demo.UpdateWordPhrase(m_WordPhrase);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordPhrase", className);
                return false;
            }
        }

        public bool DeleteWordPhrase(int m_WordPhraseId)
        {
            try
            {
                WordPhraseDao demo = new WordPhraseDao(DBContext);
                return demo.DeleteWordPhrase(m_WordPhraseId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordPhrase", className);
                return false;
            }
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <param name="m_WordPhraseId"></param>
        /// <returns></returns>
        public WordPhrase GetWordPhraseById(int m_WordPhraseId)
        {
            try
            {
                WordPhraseDao demo = new WordPhraseDao(DBContext);
                // Returns one WordPhrase for the id, or null when the DAO throws. A null from the
                // DAO looks identical to the caller.
                return demo.GetWordPhraseById(m_WordPhraseId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordPhraseById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有词汇及其相关信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordPhrase> GetAllWordPhrase()
        {
            try
            {
                WordPhraseDao demo = new WordPhraseDao(DBContext);
                // The query is returned unenumerated, so exceptions raised while the caller
                // iterates it bypass this catch.
                return demo.GetAllWordPhrase();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordPhrase", className);
                return null;
            }
        }
    }
}
