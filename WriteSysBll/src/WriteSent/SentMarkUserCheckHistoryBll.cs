/*
 * Gives business-layer access to sentence mark check history records: insert, update, delete,
 * lookup by id, and queries over all rows or over one student history exercise. Each method
 * creates a SentMarkUserCheckHistoryDao over the instance's entity context, forwards the call, and
 * on exception logs ex.Message and returns false or null. The per-exercise read is built here by
 * filtering the DAO's full query on StuHistoryExerId. Deleting by teacher exercise id is left
 * wholly to the DAO. If the parameterless constructor cannot get a context, the error is ignored
 * and the context stays null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Entity;
using WriteSysDao.WriteSent;


namespace WriteSysBll.WriteSent
{
    public class SentMarkUserCheckHistoryBll
    {
        #region 初始化
        /// <summary>
        /// Class tag used in every log entry from this class.
        /// </summary>
        private const string className = "SentMarkUserCheckHistoryBll";
        /// <summary>
        /// One context per instance, shared by every DAO it creates; the second constructor lets
        /// callers share a context across business objects.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SentMarkUserCheckHistoryBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SentMarkUserCheckHistoryBll(WriteSysEntities mDBContext)
        {
            // Stores the given context without checking it for null.
            this.DBContext = mDBContext;
        }
        #endregion

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistory"></param>
        /// <returns></returns>
        public bool InsertSentMarkUserCheckHistory(WriteSysEntity.DB.SentMarkUserCheckHistory m_SentMarkUserCheckHistory)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // The DAO's bool is returned unchanged; false after an exception is
                // indistinguishable from a false result from the DAO.
                return m_dao.InsertSentMarkUserCheckHistory(m_SentMarkUserCheckHistory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentMarkUserCheckHistory", SentMarkUserCheckHistoryBll.className);
                return false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistory"></param>
        /// <returns></returns>
        public bool UpdateSentMarkUserCheckHistory(WriteSysEntity.DB.SentMarkUserCheckHistory m_SentMarkUserCheckHistory)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // Update is passed straight to the DAO; any exception it raises is logged by
                // message only and reported as false.
                return m_dao.UpdateSentMarkUserCheckHistory(m_SentMarkUserCheckHistory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentMarkUserCheckHistory", SentMarkUserCheckHistoryBll.className);
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistoryId"></param>
        /// <returns></returns>
        public bool DeleteSentMarkUserCheckHistory(Int32 m_SentMarkUserCheckHistoryId)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // Delete by primary id; the DAO's result is passed through and exceptions become
                // false.
                return m_dao.DeleteSentMarkUserCheckHistory(m_SentMarkUserCheckHistoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentMarkUserCheckHistory", SentMarkUserCheckHistoryBll.className);
                return false;
            }
        }

        /// <summary>
        /// 通过Id查找
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistoryId"></param>
        /// <returns></returns>
        public WriteSysEntity.DB.SentMarkUserCheckHistory GetSentMarkUserCheckHistoryById(Int32 m_SentMarkUserCheckHistoryId)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // null can mean the DAO found nothing or that it threw and the exception was
                // logged.
                return m_dao.GetSentMarkUserCheckHistoryById(m_SentMarkUserCheckHistoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentMarkUserCheckHistoryById", SentMarkUserCheckHistoryBll.className);
                return null;
            }
        }

        /// <summary>
        /// 查找所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.SentMarkUserCheckHistory> GetAllSentMarkUserCheckHistory()
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // Returns the DAO's query to the caller; failures during later enumeration are not
                // caught here.
                return m_dao.GetAllSentMarkUserCheckHistory();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentMarkUserCheckHistory", SentMarkUserCheckHistoryBll.className);
                return null;
            }
        }
        /// <summary>
        /// 学生历史练习句子标注
        /// </summary>
        /// <param name="StuHistoryExerId">学生历史练习</param>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.SentMarkUserCheckHistory> GetAllSentMarkUserCheckHistoryByStuExerId(int StuHistoryExerId)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // Queryable.Where only adds the filter to the query, so no rows are read here and
                // errors during the caller's later enumeration escape this try. An id with no
                // history gives an empty sequence, not null. If the DAO returns null, Where throws
                // ArgumentNullException, which the catch turns into null.
                return m_dao.GetAllSentMarkUserCheckHistory().Where(p => p.StuHistoryExerId == StuHistoryExerId);
            }
            catch (Exception ex)
            {
                // Logged under the tag of the unfiltered query method, so entries from this method
                // and GetAllSentMarkUserCheckHistory carry the same name.
                WriteSysLog.PrintLog(ex.Message, "GetAllSentMarkUserCheckHistory", SentMarkUserCheckHistoryBll.className);
                return null;
            }
        }

        /// <summary>
        /// 老师练习删除语句标注结果
        /// </summary>
        /// <param name="m_TeachExerID"></param>
        /// <returns></returns>
        public bool DeleteAllSentMarkUserCheckHistoryByTeachExerID(int m_TeachExerID)
        {
            try
            {
                SentMarkUserCheckHistoryDao m_dao = new SentMarkUserCheckHistoryDao(this.DBContext);
                // Deletion by teacher exercise id is left wholly to the DAO; true or false comes
                // straight from it unless it throws.
                return m_dao.DeleteAllSentMarkUserCheckHistoryByTeachExerID(m_TeachExerID);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteAllSentMarkUserCheckHistoryByTeachExerID", SentMarkUserCheckHistoryBll.className);
                return false;
            }
        }

    }
}
