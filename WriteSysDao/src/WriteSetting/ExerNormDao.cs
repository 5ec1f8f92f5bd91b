/*
 * Stores and reads ExerNorm rows, which hold a category id, a user id and a set of Standard_
 * values, through an Entity Framework object context. Updates load the tracked row by ExerNormId
 * and copy the two ids and every Standard_ field from the argument before calling SaveChanges.
 * Inserts and deletes queue the change and commit it the same way, and each write returns true
 * when at least one row was written. Queries return a single row or a deferred IQueryable,
 * including one filtered by category and user together. Errors are logged with the method name and
 * rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteSetting
{
    public class ExerNormDao
    {
        private const string className = "ExerNormDao";
        WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager throws, DBContext stays null and the first method call fails on it.
        /// </summary>
        public ExerNormDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Passing a shared context makes this DAO's SaveChanges commit other DAOs' pending changes
        /// as well.
        /// </summary>
        public ExerNormDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 数据插入、编辑和删除
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public bool InsertExerNorm(ExerNorm m_ExerNorm)
        {
            try
            {
                // Queues the new norm; it is written only at SaveChanges.
                DBContext.AddToExerNorm(m_ExerNorm);
                // One inserted object normally yields 1 and true; a count of 0 yields false.
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertExerNorm", className);
                throw e;
            }
        }

        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateExerNorm(ExerNorm m_ExerNorm)
        {
            try
            {
                // First throws when no norm has this id. The returned entity is tracked, so the
                // assignments below are saved by SaveChanges.
                var query = DBContext.ExerNorm.First(p => p.ExerNormId == m_ExerNorm.ExerNormId);

                // Whatever the argument holds, including default values, replaces the stored
                // value; ExerNormId itself is used only for the lookup and is not reassigned.
                query.CategoryID = m_ExerNorm.CategoryID;
                query.SysUserId = m_ExerNorm.SysUserId;
                query.Standard_StartWordCount = m_ExerNorm.Standard_StartWordCount;
                query.Standard_EndWordCount = m_ExerNorm.Standard_EndWordCount;
                query.Standard_SentCount = m_ExerNorm.Standard_SentCount;
                query.Standard_SentAvgLength = m_ExerNorm.Standard_SentAvgLength;
                query.Standard_WordAvgLength = m_ExerNorm.Standard_WordAvgLength;
                query.Standard_VaguePercentage = m_ExerNorm.Standard_VaguePercentage;
                query.Standard_NegPercentage = m_ExerNorm.Standard_NegPercentage;
                query.Standard_AbstPercentage = m_ExerNorm.Standard_AbstPercentage;
                query.Standard_ToBePercentage = m_ExerNorm.Standard_ToBePercentage;
                query.Standard_ThemePercentage = m_ExerNorm.Standard_ThemePercentage;
                query.Standard_ThirdPercentage = m_ExerNorm.Standard_ThirdPercentage;
                query.Standard_fleshEase = m_ExerNorm.Standard_fleshEase;
                query.Standaed_fleshkincaid = m_ExerNorm.Standaed_fleshkincaid;
                query.Standaed_Startcharacter = m_ExerNorm.Standaed_Startcharacter;
                query.Standaed_Endcharacter = m_ExerNorm.Standaed_Endcharacter;
                // Returns false when SaveChanges reports no rows written.
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateExerNorm", className);
                throw e;
            }
        }


        /// <summary>
        /// 删除指定ID的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteExerNorm(int m_ExerNormId)
        {
            try
            {
                // A missing id makes First throw, and that exception is logged and rethrown rather
                // than returned as false.
                var query = DBContext.ExerNorm.First(p => p.ExerNormId == m_ExerNormId);
                // Only marks the row for deletion; the SaveChanges below removes it.
                DBContext.DeleteObject(query);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExerNorm", className);
                throw e;
            }
        }

        #endregion

        #region 数据查询

        /// <summary>
        /// 获取指定ID数据
        /// </summary>
        /// <returns></returns>
        public ExerNorm GetExerNormById(int m_ExerNormId)
        {
            try
            {
                IQueryable<ExerNorm> query = DBContext.ExerNorm.Where(m => m.ExerNormId == m_ExerNormId);
                // Runs immediately; an unknown id throws InvalidOperationException.
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExerNormById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<ExerNorm> GetAllExerNorm()
        {
            try
            {
                var query = from m in DBContext.ExerNorm select m;
                // No SQL runs here; the query executes when the caller enumerates it, so errors at
                // that point are not logged by this method.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllExerNorm", className);
                throw e;
            }
        }

        /// <summary>
        /// 按照类型ID或者试卷编辑人ID查询
        /// </summary>
        /// <param name="m_CategoryID">类型ID</param>
        /// <param name="m_SysUserId">试卷编辑人ID</param>
        /// <returns></returns>
        public IQueryable<ExerNorm> GetExerNormByCategoryIDOrSysUserId(int m_CategoryID, int m_SysUserId)
        {
            try
            {
                // Both conditions must hold. For category 3 and user 7, only rows with CategoryID
                // 3 and SysUserId 7 are returned, and rows matching just one of the two are
                // excluded. The query is deferred until enumerated.
                IQueryable<ExerNorm> query = DBContext.ExerNorm.Where(m => m.CategoryID == m_CategoryID && m.SysUserId == m_SysUserId);
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExerNormByCategoryIDOrSysUserId", className);
                throw e;
            }
        }

        #endregion
    }
}
