/*
 * Adds, updates, deletes and reads SelfExerContentHistory records through one Entity Framework
 * ObjectContext held in DBContext. Inserts and deletes stage their change and commit it with
 * SaveChanges. The update instead loads the stored record by id and copies selected fields onto it
 * before saving. Id lookups use First and throw when nothing matches, while list methods return
 * queries that run only when enumerated. Every exception is logged with the method and class name
 * and then rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 自由练习版本历史数据访问类
    /// </summary>
    public class SelfExerContentHistoryDao
    {
        private const string className = "SelfExerContentHistoryDao";
        /// <summary>
        /// Shared by every method; the update relies on it tracking the entity it loads, so that
        /// SaveChanges writes the copied fields.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SelfExerContentHistoryDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        /// <summary>
        ///[解释：参数预留给协作使用] 构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文对象</param>
        public SelfExerContentHistoryDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="m_SelfExerContentHistory">给定的自由练习版本历史对象</param>
        /// <returns>布尔值</returns>
        public bool InsertSelfExerContentHistory(SelfExerContentHistory m_SelfExerContentHistory)
        {
            try
            {
                // Stages the record as Added; nothing is written until SaveChanges on the next
                // line.
                DBContext.AddToSelfExerContentHistory(m_SelfExerContentHistory);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerContentHistory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="m_SelfExerContentHistory">给定的自由练习版本历史对象</param>
        /// <returns>布尔值</returns>
        public bool UpdateSelfExerContentHistory(SelfExerContentHistory m_SelfExerContentHistory)
        {
            try
            {
                // Unlike the update methods in EndowedDao and SelfExerCategoryDao, the argument
                // need not come from this context. The stored row is loaded by its
                // SelfExerContentHistoryID and only the six fields below are copied onto it, so
                // other properties of the argument, such as SelfExerContentID, are not used. An id
                // with no row makes First throw.
                SelfExerContentHistory tempHistory = this.DBContext.SelfExerContentHistory.First(p => p.SelfExerContentHistoryID == m_SelfExerContentHistory.SelfExerContentHistoryID);
                tempHistory.WriteContent = m_SelfExerContentHistory.WriteContent;
                tempHistory.MachineScore = m_SelfExerContentHistory.MachineScore;
                tempHistory.MachineComment = m_SelfExerContentHistory.MachineComment;
                tempHistory.EditTime = m_SelfExerContentHistory.EditTime;
                tempHistory.EditCount = m_SelfExerContentHistory.EditCount;
                tempHistory.CommentText = m_SelfExerContentHistory.CommentText;
                // Returns true when at least one entry was written; if the context records no
                // change, the count is 0 and the result is false.
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerContentHistory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="m_SelfExerContentHistoryId">给定的自由练习版本历史对象Id</param>
        /// <returns>布尔值</returns>
        public bool DeleteSelfExerContentHistory(int m_SelfExerContentHistoryId)
        {
            try
            {
                // First throws when the id is unknown, so a missing record ends in the catch
                // rather than in a false result.
                SelfExerContentHistory m_SelfExerContentHistory = this.DBContext.SelfExerContentHistory.First(p => p.SelfExerContentHistoryID == m_SelfExerContentHistoryId);
                DBContext.DeleteObject(m_SelfExerContentHistory);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerContentHistory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID获取自由练习版本历史对象
        /// </summary>
        /// <param name="m_SelfExerContentHistoryId">自由练习版本历史Id</param>
        /// <returns>自由练习版本历史对象</returns>
        public SelfExerContentHistory GetSelfExerContentHistoryById(int m_SelfExerContentHistoryId)
        {
            try
            {
                var qhistory = DBContext.SelfExerContentHistory.Where(m => m.SelfExerContentHistoryID == m_SelfExerContentHistoryId);
                // First executes the query at once, returning an entity tracked by DBContext, or
                // throwing when no record has this id.
                return qhistory.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerContentHistoryById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有自由练习版本历史对象
        /// </summary>
        /// <returns>自由练习版本历史对象的列表</returns>
        public IQueryable<SelfExerContentHistory> GetAllSelfExerContentHistory()
        {
            try
            {
                // This is an identity Select over the whole table, returned before it runs; errors
                // while reading it arise at enumeration, outside this try.
                var histories = DBContext.SelfExerContentHistory.Select(m => m);
                return histories;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerContentHistory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个题目的所有自由练习版本历史对象
        /// </summary>
        /// <param name="SelfExerContentID">自由练习题Id</param>
        /// <returns>自由练习版本历史对象的列表</returns>
        public IQueryable<SelfExerContentHistory> GetAllSelfExerContentHistoryByContentId(int SelfExerContentID)
        {
            try
            {
                // Filters by SelfExerContentID without running the query; an id with no history
                // gives an empty sequence.
                var histories = DBContext.SelfExerContentHistory.Where(m => m.SelfExerContentID == SelfExerContentID);
                return histories;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerContentHistoryByContentId", className);
                throw ex;
            }
        }
    }
}
