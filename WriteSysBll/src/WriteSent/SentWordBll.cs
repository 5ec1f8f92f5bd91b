/*
 * Business layer for SentWord records: insert, update, single and bulk delete, get-by-ID and
 * get-all. Each method builds a SentWordDao with its no-argument constructor, calls one DAO method
 * and returns the result. Exceptions are logged by message with the method name and className,
 * then mapped to a fallback: -1 for the ID-returning insert, false for updates and deletes, and
 * null for reads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WriteSysUtil;
using WriteSysLinq;
using WriteSysDao.WriteSent;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteSent
{
    /// <summary>
    /// 模块功能:句词业务逻辑类
    /// </summary>
    public class SentWordBll
    {
        private const String className = "SentWordBll";
        /// <summary>
        /// Assigned by either constructor.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public SentWordBll()
        {
            // A throwing GetDBContext is ignored with no log entry, leaving DBContext null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public SentWordBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 句词版本插入句式
        /// </summary>
        /// <param name="m_SentWord">句词版本句式</param>
        /// <returns>插入的ID，失败返回-1</returns>
        public int InsertSentWord(SentWord m_SentWord)
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                // The DAO reports the new record's ID, and it is returned unchanged.
                int insertID = sentWordDao.InsertSentWord(m_SentWord);
                return insertID;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentWord", className);
                // -1 marks a caught exception. Callers compare against -1 rather than testing for
                // a boolean.
                return -1;
            }
        }

        /// <summary>
        /// 句词版本更新句词
        /// </summary>
        /// <param name="m_SentWord">句词</param>
        /// <returns>是否成功</returns>
        public Boolean UpdateSentWord(SentWord m_SentWord)
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                Boolean flag = sentWordDao.UpdateSentWord(m_SentWord);
                // The DAO's flag is passed through; an exception also produces false.
                return flag;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentWord", className);
                return false;
            }
        }

        /// <summary>
        /// 句词版本删除句词
        /// </summary>
        /// <param name="m_SentWordId">句词Id</param>
        /// <returns>是否成功</returns>
        public Boolean DeleteSentWord(int m_SentWordId)
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                Boolean flag = sentWordDao.DeleteSentWord(m_SentWordId);
                return flag;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentWord", className);
                return false;
            }
        }

        /// <summary>
        /// 根据Id返回句词
        /// </summary>
        /// <param name="m_SentWordId">句词Id</param>
        /// <returns>句词版本</returns>
        public SentWord GetSentWordById(int m_SentWordId)
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                // null may come from the DAO for a missing ID or from this catch after an
                // exception.
                SentWord m_SentWord = sentWordDao.GetSentWordById(m_SentWordId);
                return m_SentWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentWordById", className);
                return null;
            }
        }

        /// <summary>
        /// 返回所有句词版本
        /// </summary>
        /// <returns>句词版本链表</returns>
        public IQueryable<SentWord> GetAllSentWord()
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                // A lazily evaluated query would raise database errors only during the caller's
                // enumeration, outside this try block.
                IQueryable<SentWord> sentWordQueryList = sentWordDao.GetAllSentWord();
                return sentWordQueryList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentWord", className);
                return null;
            }
        }

        /// <summary>
        /// 删除所有句词
        /// </summary>
        /// <param name="wordList">句词链表</param>
        /// <returns>是否成功</returns>
        public bool DeleteAllSentWord(List<int> wordList)
        {
            try
            {
                SentWordDao sentWordDao = new SentWordDao();
                // The whole ID list goes to one DAO call. Whether null, empty or duplicate IDs
                // count as success is decided by the DAO.
                bool flag = sentWordDao.DeleteAllSentWord(wordList);
                return flag;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteAllSentWord", className);
                // One false covers the entire batch, so the caller cannot tell which IDs, if any,
                // were deleted.
                return false;
            }
        }
    }
}
