/*
 * Offers SentWord insert, update, delete and query operations, including a delete over a list of
 * IDs, by forwarding each call to a new SentWordDao. SentWordDao is created here with its
 * parameterless constructor, unlike the context-taking DAOs in the other business classes. So the
 * DBContext set in either WordBll constructor is not passed to it. Every method catches
 * exceptions, logs them with className, and returns -1, false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteWordGroup;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteWordGroup
{
    public class WordBll
    {
        /// <summary>
        /// Label sent with every log entry from this class.
        /// </summary>
        private const string className = "SentWordBll";

        /// <summary>
        /// Set by either constructor but not handed to the SentWordDao instances created below.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public WordBll()
        {
            // Exceptions from GetDBContext are discarded, so construction always succeeds.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public WordBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入词句信息
        /// </summary>
        /// <param name="m_SentWord">词句表实例</param>
        /// <returns>操作结果，-1表示操作失败</returns>
        public int InsertSentWord(SentWord m_SentWord)
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                // The DAO's int result is passed back unchanged. This method adds -1 only when an
                // exception is caught.
                int bRet = mSentWordDao.InsertSentWord(m_SentWord);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentWord",className);
                return -1;
            }
           
        }

        /// <summary>
        /// 更新词句信息
        /// </summary>
        /// <param name="m_SentWord">词句表实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool UpdateSentWord(SentWord m_SentWord)
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                // The entity is forwarded as is. The DAO decides which fields are written.
                bool bRet = mSentWordDao.UpdateSentWord(m_SentWord);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentWord",className);
                return false;
            }
          
        }

        /// <summary>
        /// 删除词句信息
        /// </summary>
        /// <param name="m_SentWordId">词句表ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteSentWord(int m_SentWordId)
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                // Deletes a single row by ID. For several rows in one call, use DeleteAllSentWord.
                bool bRet = mSentWordDao.DeleteSentWord(m_SentWordId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentWord",className);
                return false;
            }
          
        }

        /// <summary>
        /// 查询词句表，根据ID号
        /// </summary>
        /// <param name="m_SentWordId">词句表ID</param>
        /// <returns>SentWord类的对象</returns>
        public SentWord GetSentWordById(int m_SentWordId)
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                SentWord mSentWord = mSentWordDao.GetSentWordById(m_SentWordId);
                // Returns null after a caught exception, so callers should check it.
                return mSentWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentWordById",className);
                return null;
            }
         
        }

        /// <summary>
        /// 查询所有词句表
        /// </summary>
        /// <returns>SentWord类列表</returns>
        public IQueryable<SentWord> GetAllSentWord()
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                // Returns the DAO's full query without enumerating it here.
                IQueryable<SentWord> mSentWord = mSentWordDao.GetAllSentWord();
                return mSentWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentWord",className);
                return null;
            }

        }

        /// <summary>
        /// 删除指定ID列表的词句信息
        /// </summary>
        /// <param name="wordList">词句表ID列表</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteAllSentWord(List<int> wordList)
        {
            try
            {
                SentWordDao mSentWordDao = new SentWordDao();
                // The whole list goes to the DAO in one call and yields one flag. Nothing here
                // checks for an empty or null list.
                bool bRet = mSentWordDao.DeleteAllSentWord(wordList);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteAllSentWord", className);
                // Returns false once the exception has been logged.
                return false;
            }

        }
    }
}
