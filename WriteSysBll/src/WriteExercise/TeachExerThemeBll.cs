/*
 * Forwards insert, update, delete and read requests for TeachExerTheme records to
 * TeachExerThemeDao over one WriteSysEntities context. The context is set once by a constructor,
 * either from DBContextManager or from the caller. Each failure is logged via WriteSysLog with the
 * method name and className. After logging, most methods return false or null. The lookup by
 * exercise id rethrows instead, so its callers see the exception.
 */
using System;
using System.Linq;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
     public class TeachExerThemeBll
    {
        /// <summary>
        /// Class label written to the log with each caught exception.
        /// </summary>
        private const string className="TeachExerThemeBll";
        /// <summary>
        /// Handed to each TeachExerThemeDao created here; the constructors are the only place it is
        /// assigned.
        /// </summary>
        private WriteSysEntities DBContext;  

        public TeachExerThemeBll()
        {
            // A failing GetDBContext is ignored, so the constructor does not throw and DBContext
            // keeps its default null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public TeachExerThemeBll(WriteSysEntities mDBContext)
        {
            // Stores a context supplied and owned by the caller, letting this object share it with
            // others.
            this.DBContext = mDBContext;
        }
       
        public bool InsertTeachExerTheme(TeachExerTheme m_TeachExerTheme)
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(DBContext);                
                return SectionDao.InsertTeachExerTheme(m_TeachExerTheme);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeachExerTheme", className);
                // False covers both a Dao that reported failure and an exception logged above.
                return false;
            }
        }

        public bool UpdateTeachExerTheme(TeachExerTheme m_TeachExerTheme)
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(DBContext);
                return SectionDao.UpdateTeachExerTheme(m_TeachExerTheme);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeachExerTheme", className);
                return false;
            }
        }

        public bool DeleteTeachExerTheme(int m_TeachExerThemeId)
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(DBContext);
                return SectionDao.DeleteTeachExerTheme(m_TeachExerThemeId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerTheme", className);
                return false;
            }
        }
        public TeachExerTheme GetTeachExerThemeById(int m_TeachExerThemeId)
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(this.DBContext);
                return SectionDao.GetTeachExerThemeById(m_TeachExerThemeId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachExerThemeById", className);
                // Null may come from this catch or from the Dao, so callers cannot use it alone to
                // detect a missing id.
                return null;
            }
        }

        public IQueryable<TeachExerTheme> GetAllTeachExerTheme()
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(this.DBContext);
                // A deferred query returned here would run when the caller enumerates it, and
                // errors raised then would not pass through this catch.
                return SectionDao.GetAllTeachExerTheme();
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerTheme", className);
                return null;
            }
        }

        public IQueryable<TeachExerTheme> GetAllTeachExerThemeByExerId(int ExerId)
        {
            try
            {
                TeachExerThemeDao SectionDao = new TeachExerThemeDao(this.DBContext);
                return SectionDao.GetAllTeachExerThemeByExerId(ExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerThemeByExerId", className);
                // Unlike the other methods, this one logs and then rethrows the caught exception.
                // Callers must therefore catch it themselves rather than test for null.
                throw ex;
            }
        }
    }
}
