/*
 * Runs insert, update, delete and list operations on FunTheme entities. Each call goes through a
 * new FunThemeDao built over the WriteSysEntities context held by the instance. That context comes
 * either from DBContextManager or from the caller through the second constructor. Any exception is
 * logged through WriteSysLog and becomes false for the writes or null for the list.
 */
using System;
using System.Linq;
using WriteSysDao.ThemeDocument;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.FunThemeManage
{
    public class FunThemeBll
    {
        private const string className = "FunTheme";
        private WriteSysEntities DBContext;

        public FunThemeBll()
        {
            try
            {
                // An exception from the manager is swallowed here, so DBContext remains null for
                // every later call.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Uses the given context as is, so a caller can run this object and other objects against
        /// one context instance. A null argument is stored without any check.
        /// </summary>
        public FunThemeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertFunTheme(FunTheme m_FunTheme)
        {
            try
            {
                FunThemeDao demo = new FunThemeDao(DBContext);
                // The DAO's boolean is returned unchanged. False also results from the catch when
                // the DAO throws.
                return demo.InsertFunTheme(m_FunTheme);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunTheme", className);
                return false;
            }
        }

        public bool UpdateFunTheme(FunTheme m_WordDict)
        {
            try
            {
                FunThemeDao demo = new FunThemeDao(DBContext);
                return demo.UpdateFunTheme(m_WordDict);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunTheme", className);
                return false;
            }
        }

        public bool DeleteFunTheme(int m_FunThemeId)
        {
            try
            {
                FunThemeDao demo = new FunThemeDao(DBContext);
                return demo.DeleteFunTheme(m_FunThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 查询所有功能主题
        /// </summary>
        /// <returns></returns>
        public IQueryable<FunTheme> GetAllFunTheme()
        {
            try
            {
                FunThemeDao demo = new FunThemeDao(DBContext);
                // The query is returned without being enumerated, so failures during enumeration
                // surface in the caller rather than in this catch.
                return demo.GetAllFunTheme();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllFunTheme", className);
                return null;
            }
        }

    }
}
