/*
 * Wraps FunThemeWordTypeDao so callers can insert, update, delete and look up theme word types
 * without handling exceptions themselves. The context comes either from DBContextManager in the
 * parameterless constructor or from the caller through the second constructor. Each method creates
 * a DAO over that context and forwards its argument. On an exception it logs the message with
 * className and returns false or null.
 */
using System;
using System.Linq;
using WriteSysDao.ThemeDocument;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.FunThemeManage
{
    public class ThemeWordTypeBll
    {
        #region 用于Lou的宏
        /// <summary>
        /// Tag passed to WriteSysLog.PrintLog so entries identify this class.
        /// </summary>
        private const string className = "ThemeWordTypeBll";
        #endregion

        private WriteSysEntities DBContext;
        public ThemeWordTypeBll()
        {
            try
            {
                // Exceptions from GetDBContext are swallowed here, leaving DBContext null while
                // construction still succeeds.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Lets a caller supply its own context, so this object and any others built with the same
        /// instance work through one context. The argument is stored without a null check.
        /// </summary>
        public ThemeWordTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入主题词汇类型
        /// </summary>
        /// <param name="m_ThemeWordType"></param>
        /// <returns></returns>
        public bool InsertThemeWordType(ThemeWordType m_ThemeWordType)
        {
            try
            {
                // A new DAO is created on each call; only the context is shared between calls.
                FunThemeWordTypeDao m_Dao = new FunThemeWordTypeDao(DBContext);
                bool result = m_Dao.InsertThemeWordType(m_ThemeWordType);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertThemeWordType", className);
                return false;
            }

        }

        /// <summary>
        /// 更新主题词汇类型
        /// </summary>
        /// <param name="m_ThemeWordType"></param>
        /// <returns></returns>
        public bool UpdateThemeWordType(ThemeWordType m_ThemeWordType)
        {
            try
            {
                FunThemeWordTypeDao m_Dao = new FunThemeWordTypeDao(DBContext);
                bool result = m_Dao.UpdateThemeWordType(m_ThemeWordType);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateThemeWordType", className);
                return false;
            }

        }

        /// <summary>
        /// 删除单条主题词汇类型
        /// </summary>
        /// <param name="m_ThemeWordTypeId"></param>
        /// <returns></returns>
        public bool DeleteThemeWordType(int m_ThemeWordTypeId)
        {
            try
            {
                FunThemeWordTypeDao m_Dao = new FunThemeWordTypeDao(DBContext);
                // Deletes exactly the id given; whether related rows are affected depends on the
                // DAO and the database.
                bool result = m_Dao.DeleteThemeWordType(m_ThemeWordTypeId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteThemeWordType", className);
                return false;
            }

        }

        /// <summary>
        /// 根据主题词汇Id获取主题词汇类型
        /// </summary>
        /// <param name="m_ThemeId"></param>
        /// <returns></returns>
        public IQueryable<ThemeWordType> GetThemeWordTypeByThemeWordId(int m_ThemeId)
        {
            try
            {
                FunThemeWordTypeDao m_Dao = new FunThemeWordTypeDao(DBContext);
                // The id is forwarded unchanged to the DAO's theme-word filter, and the resulting
                // query is returned, or null if the DAO threw.
                return m_Dao.GetThemeWordTypeByThemeWordId(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeTypeByThemeWordId", className);
                return null;
            }
        }


        /// <summary>
        /// 根据Id获取单个主题词汇类型
        /// </summary>
        /// <param name="m_ThemeId"></param>
        /// <returns></returns>
        public ThemeWordType GetThemeWordTypeById(int m_ThemeId)
        {
            try
            {
                FunThemeWordTypeDao m_Dao = new FunThemeWordTypeDao(DBContext);
                // Looks up one entity by its own id; null is returned when the DAO throws.
                return m_Dao.GetThemeWordTypeById(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeWordTypeById", className);
                return null;
            }
        }

    }
}
