/*
 * Manages ThemeWordType rows through a WriteSysEntities context supplied by the caller: insert,
 * update, delete, a list filtered by ThemeWordId and a single lookup by ThemeWordTypeId. Every
 * write ends with SaveChanges on that shared context and turns its written-entry count into true
 * or false. Lookups by key use First, so an unknown key raises an exception instead of returning
 * null or false. Errors are logged and then rethrown to the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Data.Linq.SqlClient;

namespace WriteSysDao.ThemeDocument
{
    public class FunThemeWordTypeDao
    {
        private const string className = "ThemeWordTypeDao";
        /// <summary>
        /// Set once by the constructor; the caller owns its lifetime and transaction scope.
        /// </summary>
        WriteSysEntities DBContext;

        /// <summary>
        /// 用于数据库事物控制
        /// </summary>
        /// <param name="mDBContext"></param>
        public FunThemeWordTypeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
     
        /// <summary>
        /// 插入主题词类型
        /// </summary>
        /// <param name="m_ThemeType"></param>
        /// <returns></returns>
        public bool InsertThemeWordType(ThemeWordType m_ThemeType)
        {
            try
            {
                DBContext.AddToThemeWordType(m_ThemeType);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertThemeWordType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新主题词类型
        /// </summary>
        /// <param name="m_ThemeWordType"></param>
        /// <returns></returns>
        public bool UpdateThemeWordType(ThemeWordType m_ThemeWordType)
        {
            try
            {
                // Fetches the tracked row by ThemeWordTypeId; First throws when no row matches,
                // and the catch logs and rethrows that exception.
                ThemeWordType orig = DBContext.ThemeWordType.First(
                    p => p.ThemeWordTypeId == m_ThemeWordType.ThemeWordTypeId);
                
                // Reassigning ThemeWordId moves this type to another theme word, so afterwards it
                // is returned by GetThemeWordTypeByThemeWordId for the new id instead of the old
                // one.
                orig.ThemeWordId = m_ThemeWordType.ThemeWordId;

                orig.ThemeWordTypeText = m_ThemeWordType.ThemeWordTypeText;
                orig.ThemeWordTypeName = m_ThemeWordType.ThemeWordTypeName;

                // Commits the three copied fields together with anything else pending on the
                // shared context; a count of 0 returns false.
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateThemeWordType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除主题词类型
        /// </summary>
        /// <param name="m_ThemeWordTypeId"></param>
        /// <returns></returns>
        public bool DeleteThemeWordType(int m_ThemeWordTypeId)
        {
            try
            {
                ThemeWordType orig = DBContext.ThemeWordType.First
                    (p => p.ThemeWordTypeId == m_ThemeWordTypeId);
                // Marks the row deleted; it is removed from the database only when SaveChanges
                // runs on the next line.
                DBContext.DeleteObject(orig);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteThemeWordType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过主题词 ID 获取主题词类型
        /// </summary>
        /// <param name="m_themeWordId"></param>
        /// <returns></returns>
        public IQueryable<ThemeWordType> GetThemeWordTypeByThemeWordId(int m_themeWordId)
        {
            try
            {
                // Deferred: the filter runs when the caller enumerates the result, so database
                // errors appear there and are not logged here.
                IQueryable<ThemeWordType> s = DBContext.ThemeWordType.Where(m => m.ThemeWordId == m_themeWordId);
                return s;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeTypeByThemeWordId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过 ID 获取主题词类型
        /// </summary>
        /// <param name="m_themeWordId"></param>
        /// <returns></returns>
        public ThemeWordType GetThemeWordTypeById(int m_themeWordId)
        {
            try
            {
                // The argument is compared with ThemeWordTypeId, the row's own key, not with
                // ThemeWordId; First then executes the query and throws if nothing matches.
                IQueryable<ThemeWordType> sets = DBContext.ThemeWordType.Where(m => m.ThemeWordTypeId == m_themeWordId);
                return sets.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeWordTypeById", className);
                throw ex;
            }
        }
    }
}
