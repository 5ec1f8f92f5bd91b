/*
 * Provides insert, update, delete and query access to the detailed history records of
 * self-dictation exercises by delegating to SelfExerContentHistoryDao. A DAO is made on every call
 * over the one context held by the object, so calls on the same instance share that context. Each
 * method swallows exceptions after logging them through WriteSysLog.PrintLog, so writes report
 * false and reads report null. Records can be fetched one at a time by id, all together, or
 * filtered by content id.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteExercise
{
    /// <summary>
    /// 自默写习作详细历史表（SelfExerContentHistory）的业务处理类
    /// </summary>
    public class SelfExerContentHistoryBll
    {
        private const string className = "SelfExerContentHistoryBll";
        /// <summary>
        /// Context shared by all DAOs this instance creates; only the constructors set it.
        /// </summary>
        private WriteSysEntities DBContext;

        public SelfExerContentHistoryBll()
        {
            // If the context manager throws, nothing is logged and DBContext is left null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Takes a caller's context so history rows written here share it with related work the
        /// caller does elsewhere.
        /// </summary>
        public SelfExerContentHistoryBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 添加

        /// <summary>
        /// 添加自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <param name="m_SelfExerContentHistory">自默写习作详细历史表实体</param>
        /// <returns>是否插入成功</returns>
        public bool InsertSelfExerContentHistory(SelfExerContentHistory m_SelfExerContentHistory)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // A successful call returns the DAO's own answer. A thrown exception is logged and
                // mapped to false.
                return SelfExerContentHistoryDao.InsertSelfExerContentHistory(m_SelfExerContentHistory);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSelfExerContentHistory", className);
                return false;
            }
        }
        #endregion

        #region 修改

        /// <summary>
        /// 修改自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <param name="m_SelfExerContentHistory">自默写习作详细历史表实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateSelfExerContentHistory(SelfExerContentHistory m_SelfExerContentHistory)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // The entity is passed whole. The DAO decides which stored record it replaces and
                // whether that counts as success.
                return SelfExerContentHistoryDao.UpdateSelfExerContentHistory(m_SelfExerContentHistory);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSelfExerContentHistory", className);
                return false;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <param name="m_SelfExerContentHistoryId">自默写习作详细历史表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteSelfExerContentHistory(int m_SelfExerContentHistoryId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // Removes by history row id. An exception yields false, just like an unsuccessful
                // delete.
                return SelfExerContentHistoryDao.DeleteSelfExerContentHistory(m_SelfExerContentHistoryId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSelfExerContentHistory", className);
                return false;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据自默写习作详细历史表Id查询自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <param name="m_SelfExerContentHistoryId">自默写习作详细历史表Id</param>
        /// <returns>自默写习作详细历史表实体</returns>
        public SelfExerContentHistory GetSelfExerContentHistoryById(int m_SelfExerContentHistoryId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // Null here covers both a missing id and a logged failure.
                return SelfExerContentHistoryDao.GetSelfExerContentHistoryById(m_SelfExerContentHistoryId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSelfExerContentHistoryById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <returns>所有自默写习作详细历史表实体</returns>
        public IQueryable<SelfExerContentHistory> GetAllSelfExerContentHistory()
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // Every history row is requested, and the caller can still filter the returned
                // query before it runs.
                return SelfExerContentHistoryDao.GetAllSelfExerContentHistory();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExerContentHistory", className);
                return null;
            }
        }

        /// <summary>
        /// 根据内容Id获取所有自默写习作详细历史表（SelfExerContentHistory）
        /// </summary>
        /// <param name="ContentId">内容Id</param>
        /// <returns>满足条件的自默写习作详细历史表实体</returns>
        public IQueryable<SelfExerContentHistory> GetAllSelfExerContentHistoryByContentId(int ContentId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentHistoryDao SelfExerContentHistoryDao = new WriteSysDao.WriteExercise.SelfExerContentHistoryDao(DBContext);
                // ContentId is passed straight to the DAO. A null return from this method may come
                // from a caught exception rather than from the data.
                return SelfExerContentHistoryDao.GetAllSelfExerContentHistoryByContentId(ContentId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExerContentHistoryByContentId", className);
                return null;
            }
        }
        #endregion
    }
}
