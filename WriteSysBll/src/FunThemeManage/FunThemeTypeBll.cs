/*
 * Passes create, update, delete and by-theme lookups of ThemeType rows to FunThemeTypeDao. Each
 * call builds a new Dao over the class's context and turns any exception into a logged false or
 * null.
 */
using System;
using System.Linq;
using WriteSysDao.ThemeDocument;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.FunThemeManage
{
    /// <summary>
    /// Has two constructors: one obtains its own context, the other accepts a context from the
    /// caller.
    /// </summary>
    public class FunThemeTypeBll
    {
        private const string className = "FunThemeTypeBll";
        private WriteSysEntities DBContext;

        public FunThemeTypeBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }

            catch (Exception ex) { }
        }
        /// <summary>
        /// Lets the caller supply the WriteSysEntities instance, so this object works on the same
        /// context as others the caller already holds; the value is stored without a null check or
        /// try block.
        /// </summary>
        public FunThemeTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertFunThemeType(ThemeType m_FunThemeType)
        {
            try
            {
                FunThemeTypeDao TestEc = new FunThemeTypeDao(DBContext);
                // The ThemeType is passed as is; any validation happens in the Dao, not here.
                return TestEc.InsertThemeType(m_FunThemeType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunThemeType", className);

                return false;
            }
        }

        public bool UpdateFunThemeType(ThemeType m_FunThemeType)
        {
            try
            {
                FunThemeTypeDao TestEc = new FunThemeTypeDao(DBContext);
                return TestEc.UpdateThemeType(m_FunThemeType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunThemeType", className);

                return false;
            }
        }

        public bool DeleteFunThemeType(int m_FunThemeTypeId)
        {
            try
            {
                FunThemeTypeDao TestEc = new FunThemeTypeDao(DBContext);
                return TestEc.DeleteThemeType(m_FunThemeTypeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunThemeType", className);

                return false;
            }
        }

        /// <summary>
        /// 根据主题ID来检索主题类型中所有的记录
        /// </summary>
        /// <param name="m_FunThemeId">功能主题ID</param>
        /// <returns>类型记录所对应的对象集合</returns>
        public IQueryable<ThemeType> GetThemeTypeByThemeId(int m_FunThemeId)
        {
            try
            {
                FunThemeTypeDao TestEc = new FunThemeTypeDao(DBContext);
                // Returns all types for one theme Id, or null on an exception, so callers must
                // check for null before enumerating.
                return TestEc.GetThemeTypeByThemeId(m_FunThemeId);
            }
            catch (Exception ex)
            {
                // The logged tag GetFunThemeTypeByFunThemeId differs from this method's name, so
                // log searches need that tag.
                WriteSysLog.PrintLog(ex.Message, "GetFunThemeTypeByFunThemeId", className);

                return null;
            }
        }
    }
}
