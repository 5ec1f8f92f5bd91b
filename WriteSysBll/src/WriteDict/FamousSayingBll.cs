/*
 * Exposes insert, update, delete and query operations on famous-saying records by wrapping
 * FamousSayingDao. A new DAO is built on each call over the class's single context. Every method
 * logs an exception through WriteSysLog.PrintLog with its own name and className. It then returns
 * false for writes or null for reads instead of throwing. A null read result can therefore mean
 * either no data or a failure, and only the log separates the two.
 */
using System;
using System.Linq;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 名言警句表（FamousSaying）的业务处理类
    /// </summary>
    public class FamousSayingBll
    {
        private const string className = "FamousSayingBll";
        /// <summary>
        /// Assigned only in a constructor and shared by every DAO this object creates.
        /// </summary>
        private WriteSysEntities DBContext;

        public FamousSayingBll()
        {
            // An exception here is dropped, leaving DBContext null while the object can still be
            // called.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Accepts a context from the caller so several business objects can work on the same one.
        /// </summary>
        public FamousSayingBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #region 添加
        /// <summary>
        /// 添加名言警句表（FamousSaying）
        /// </summary>
        /// <param name="m_FamousSaying">名言警句表实体</param>
        /// <returns>是否添加成功</returns>
        public bool InsertFamousSaying(FamousSaying m_FamousSaying)
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // The DAO's result passes through. False comes back either when the DAO reports
                // failure or when it throws.
                return FamousSayingDao.InsertFamousSaying(m_FamousSaying);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertFamousSaying", className);
                return false;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改名言警句表（FamousSaying）
        /// </summary>
        /// <param name="m_FamousSaying">名言警句表实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateFamousSaying(FamousSaying m_FamousSaying)
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // Passes the whole entity to the DAO, which decides how the stored record is found
                // and changed.
                return FamousSayingDao.UpdateFamousSaying(m_FamousSaying);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateFamousSaying", className);
                return false;
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除名言警句表（FamousSaying）
        /// </summary>
        /// <param name="m_FamousSayingId">名言警句表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteFamousSaying(int m_FamousSayingId)
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // A delete that throws is logged and reported as false, the same as a delete the
                // DAO declines.
                return FamousSayingDao.DeleteFamousSaying(m_FamousSayingId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteFamousSaying", className);
                return false;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据名言警句表Id查询名言警句表（FamousSaying）
        /// </summary>
        /// <param name="m_FamousSayingId">名言警句表 Id</param>
        /// <returns>名言警句表实体</returns>
        public FamousSaying GetFamousSayingById(int m_FamousSayingId)
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // Returns whatever the DAO finds for the id. Null here may mean no record or a
                // caught exception.
                return FamousSayingDao.GetFamousSayingById(m_FamousSayingId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetFamousSayingById", className);
                return null;
            }
        }

        /// <summary>
        ///   获取所有名言警句表（FamousSaying）
        /// </summary>
        /// <returns>所有名言警句表实体</returns>
        public IQueryable<FamousSaying> GetAllFamousSaying()
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // The query comes back as the DAO built it. If it runs lazily, enumeration errors
                // surface in the caller and skip this catch.
                return FamousSayingDao.GetAllFamousSaying();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllFamousSaying", className);
                return null;
            }
        }

        /// <summary>
        ///   根据模糊条件获取所有满足条件的名言警句表（FamousSaying）
        /// </summary>
        /// <param name="modelContent">名言警句模糊条件</param>
        /// <param name="modelMeaning">释义模糊条件</param>
        /// <returns>所有满足条件的名言警句表实体</returns>
        public IQueryable<FamousSaying> GetFamousSayingByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                WriteSysDao.WriteDict.FamousSayingDao FamousSayingDao = new WriteSysDao.WriteDict.FamousSayingDao(DBContext);
                // Both fuzzy conditions go to the DAO as given, including null or empty strings,
                // and the DAO decides how they are combined.
                return FamousSayingDao.GetFamousSayingByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetFamousSayingByStringCondition", className);
                return null;
            }
        }
        #endregion
    }
}
