/*
 * Wraps FunThemeWordDao for ThemeWord entities, mapping each public method onto the DAO method of
 * the same purpose. Every exception is caught and turned into a log entry plus false or null. A
 * context can either be fetched from DBContextManager or supplied by the caller, and every DAO
 * this instance creates receives that same context.
 */
using System;
using System.Linq;
using WriteSysDao.ThemeDocument;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.FunThemeManage
{
    public class FunThemeWordBll
    {
        private const string className = "FunThemeWordBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// When GetDBContext throws, the error is dropped and DBContext remains null.
        /// </summary>
        public FunThemeWordBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Lets the caller share one context across several business objects; the argument is
        /// stored as given, with no null check.
        /// </summary>
        public FunThemeWordBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }



        public bool InserFunThemeWord(WriteSysEntity.DB.ThemeWord m_FunThemeWord)
        {
            try
            {
                FunThemeWordDao mDao = new FunThemeWordDao(DBContext);
                return mDao.InserThemeWord(m_FunThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InserFunThemeWord", className);
                return false;
            }
        }


        public bool UpdateFunThemeWord(WriteSysEntity.DB.ThemeWord m_FunThemeWord)
        {
            try
            {
                FunThemeWordDao mDao = new FunThemeWordDao(DBContext);

                return mDao.UpdateThemeWord(m_FunThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateFunThemeWord", className);
                return false;
            }
        }

        /// <summary>
        /// Deletion is by id; a false result may come from the DAO itself or from a caught
        /// exception.
        /// </summary>
        public bool DeleteFunThemeWord(int m_FunThemeWordId)
        {
            try
            {
                FunThemeWordDao mDao = new FunThemeWordDao(DBContext);

                return mDao.DeleteThemeWord(m_FunThemeWordId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteFunThemeWord", className);
                return false;
            }
        }


        /// <summary>
        /// Filters by the theme type id passed as m_FunThemeId; on an exception it logs under the
        /// name GetFunThemeWordByFunThemeTypeId and returns null.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.ThemeWord> GetThemeWordByThemeTypeId(int m_FunThemeId)
        {
            try
            {
                FunThemeWordDao mDao = new FunThemeWordDao(DBContext);
                return mDao.GetThemeWordByThemeTypeId(m_FunThemeId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetFunThemeWordByFunThemeTypeId", className);
                return null;
            }
        }
        /// <summary>
        /// Null is returned after an exception; what comes back for an id with no row is left to
        /// the DAO.
        /// </summary>
        public WriteSysEntity.DB.ThemeWord GetFunThemeWordById(int m_FunThemeId)
        {
            try
            {
                FunThemeWordDao mDao = new FunThemeWordDao(DBContext);
                return mDao.GetThemeWordById(m_FunThemeId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetFunThemeWordById", className);
                return null;
            }
        }
    }

}
