/*
 * Reads and writes FunTheme rows through a WriteSysEntities context handed in by the caller, so
 * this DAO shares that context's tracked objects and lifetime with whoever created it. Each write
 * calls SaveChanges itself and returns true when at least one row was affected. Errors are logged
 * with the method name and this class name, then thrown again.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Objects;
using System.Linq.Expressions;

namespace WriteSysDao.ThemeDocument
{
    /// <summary>
    /// 操作自定义主题DAO
    /// </summary>
    public class FunThemeDao
    {
        #region Variables
        private const string className = "FunThemeDao";
        private WriteSysEntities DBContext;
        #endregion

        #region Constructors
        public FunThemeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region 业务实现
        /// <summary>
        /// 向数据库中插入一条信息记录
        /// </summary>
        /// <param name="m_FunTheme"></param>
        /// <returns></returns>
        public bool InsertFunTheme(FunTheme m_FunTheme)
        {
            try
            {
                DBContext.AddToFunTheme(m_FunTheme);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新数据库中的一条信息记录
        /// </summary>
        /// <param name="m_FunTheme"></param>
        /// <returns></returns>
        public bool UpdateFunTheme(FunTheme m_FunTheme)
        {
            try
            {
                // First throws if no row has this ThemeId, which is logged and rethrown. Only
                // ThemeText is copied; all other fields of the passed object are ignored.
                FunTheme funTheme = DBContext.FunTheme.First(p => p.ThemeId == m_FunTheme.ThemeId);
                funTheme.ThemeText = m_FunTheme.ThemeText;
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunTheme", className);
                throw ex;
            }
        }
        /// <summary>
        ///  删除数据库中的一条信息记录
        /// </summary>
        /// <param name="m_FunThemeId"></param>
        /// <returns></returns>
        public bool DeleteFunTheme(int m_FunThemeId)
        {
            try
            {
                // Throws through First when the id does not exist, so a missing row shows up as an
                // exception rather than a false return.
                FunTheme funTheme = DBContext.FunTheme.First(p => p.ThemeId == m_FunThemeId);
                DBContext.DeleteObject(funTheme);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordDict", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据库中所有的自定义主题记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<FunTheme> GetAllFunTheme()
        {
            try
            {
                // The query is deferred: it runs when the caller enumerates it, outside this try
                // block, so database errors at that point are not logged here, and the context
                // must still be alive then.
                var query = from m in DBContext.FunTheme select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllFunTheme", className);
                throw ex;
            }
        }
        #endregion
    }
}
