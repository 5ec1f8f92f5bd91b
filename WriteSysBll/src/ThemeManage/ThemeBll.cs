/*
 * Business-layer wrapper for themes. Each public method builds a fresh ThemeDao around this
 * object's DBContext, passes its arguments through unchanged and returns the DAO's result. If the
 * DAO throws, the exception message is written to WriteSysLog with a method label and className,
 * and a fallback is returned instead: false for insert, update and delete, and null for the
 * single-item and IQueryable lookups. The context comes either from DBContextManager or from the
 * caller, and every DAO built by one ThemeBll shares that same instance.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.ThemeDocument;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.ThemeManage
{
    /// <summary>
    /// 模块功能:文体业务逻辑类
    /// </summary>
    public class ThemeBll
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const String className = "Theme";
        /// <summary>
        /// Set once in a constructor and handed to every ThemeDao this object creates. It is null
        /// when the parameterless constructor's lookup throws.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ThemeBll()
        {
            // Any exception from GetDBContext is discarded without logging, so construction always
            // completes, DBContext stays null, and later calls hand null to the DAO.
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
        public ThemeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // Passing a context in lets several BLL objects work through one shared context
            // instead of each fetching its own from DBContextManager.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入一个文体对象
        /// </summary>
        /// <param name="m_Theme">文体对象</param>
        /// <returns>成功or失败</returns>
        public Boolean InsertTheme(Theme m_Theme)
        {
            try
            {
                // The DAO is rebuilt on every call, so only DBContext carries over from one call
                // to the next.
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                return themeDao.InsertTheme(m_Theme);
            }
            catch (Exception ex)
            {
                // Only the message text is logged, not the stack trace. The caller gets plain
                // false and cannot tell a thrown error from a DAO that itself returned false.
                WriteSysLog.PrintLog(ex.Message, "InsertTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 更新一个文体对象
        /// </summary>
        /// <param name="m_WordDict">文体对象</param>
        /// <returns>成功or失败</returns>
        public Boolean UpdateTheme(Theme m_WordDict)
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                return themeDao.UpdateTheme(m_WordDict);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 根据文体ID删除一个文体
        /// </summary>
        /// <param name="m_ThemeId">文体ID</param>
        /// <returns>成功or失败</returns>
        public Boolean DeleteTheme(int m_ThemeId)
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                return themeDao.DeleteTheme(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 获得所有文体
        /// </summary>
        /// <returns>文体链表</returns>
        public IQueryable<Theme> GetAllTheme()
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                // An IQueryable may be evaluated lazily, so errors raised when the caller later
                // enumerates it happen outside this try block. Only errors thrown while the DAO
                // builds the query are caught here.
                return themeDao.GetAllTheme();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                // Failure is reported as null rather than an empty query, so callers must
                // null-check before enumerating.
                return null;
            }
        }

        /// <summary>
        /// 获取一个文体
        /// </summary>
        /// <param name="themeId">文体ID</param>
        /// <returns>文体对象</returns>
        public Theme GetThemeById(int themeId)
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                // A null result may come from this catch or from the DAO itself, so null alone
                // does not prove that an error occurred.
                return themeDao.GetThemeById(themeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThemeById", className);
                return null;
            }
        }
		/// <summary>
        /// 获取作文通用用语包含的文体
        /// </summary>
        /// <returns>作文文体</returns>
        public IQueryable<Theme> GetAllThemeByEssay()
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                // GetAllThemeByEssay, GetAllThemeByWriteModel and GetAllThemeBySentLib share this
                // shape. The filtering that picks each subset of themes lives entirely in
                // ThemeDao.
                return themeDao.GetAllThemeByEssay();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 获取公文通用用语包含的文体
        /// </summary>
        /// <returns>公文文体</returns>
        public IQueryable<Theme> GetAllThemeByWriteModel()
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                return themeDao.GetAllThemeByWriteModel();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 获取句式库包含的文体
        /// </summary>
        /// <returns>句式库文体</returns>
        public IQueryable<Theme> GetAllThemeBySentLib()
        {
            try
            {
                ThemeDao themeDao = new ThemeDao(this.DBContext);
                return themeDao.GetAllThemeBySentLib();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                return null;
            }
        }
    }
}
