/*
 * Exposes insert, update, delete and read operations on TheachExerCategory records. Each operation
 * is delegated to a new TheachExerCategoryDao built over a single WriteSysEntities context. That
 * context comes from DBContextManager in the parameterless constructor or from the caller in the
 * other. Failures are logged through WriteSysLog with the method name and className. After
 * logging, the write methods return false and most reads return null. The query by exercise id
 * rethrows the exception after logging it.
 */
using System;
using System.Linq;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
     public class TheachExerCategoryBll
    {
        /// <summary>
        /// Label identifying this class in WriteSysLog entries.
        /// </summary>
        private const string className="TheachExerCategoryBll";
        /// <summary>
        /// The one context every TheachExerCategoryDao in this class is built on; only the
        /// constructors assign it.
        /// </summary>
        private WriteSysEntities DBContext;  

        public TheachExerCategoryBll()
        {
            // Any exception from GetDBContext is caught and discarded. The object is still
            // constructed, but DBContext remains null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public TheachExerCategoryBll(WriteSysEntities mDBContext)
        {
            // Keeps the caller's context without checking it, so ownership and lifetime stay with
            // the caller.
            this.DBContext = mDBContext;
        }
       
        public bool InsertTheachExerCategory(TheachExerCategory m_TheachExerCategory)
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(DBContext);                
                return SectionDao.InsertTheachExerCategory(m_TheachExerCategory);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTheachExerCategory", className);
                // A false return is used both for a Dao-reported failure and for a logged
                // exception, and the two cannot be told apart.
                return false;
            }
        }

        public bool UpdateTheachExerCategory(TheachExerCategory m_TheachExerCategory)
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(DBContext);
                return SectionDao.UpdateTheachExerCategory(m_TheachExerCategory);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTheachExerCategory", className);
                return false;
            }
        }

        public bool DeleteTheachExerCategory(int m_TheachExerCategoryId)
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(DBContext);
                return SectionDao.DeleteTheachExerCategory(m_TheachExerCategoryId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTheachExerCategory", className);
                return false;
            }
        }
        public TheachExerCategory GetTheachExerCategoryById(int m_TheachExerCategoryId)
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(this.DBContext);
                return SectionDao.GetTheachExerCategoryById(m_TheachExerCategoryId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTheachExerCategoryById", className);
                // A null result can arise here or inside the Dao, so it alone does not show that
                // no row has this id.
                return null;
            }
        }

        public IQueryable<TheachExerCategory> GetAllTheachExerCategory()
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(this.DBContext);
                // The Dao's query is passed on as is. If it executes lazily, errors during the
                // caller's enumeration are not caught or logged here.
                return SectionDao.GetAllTheachExerCategory();
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheachExerCategory", className);
                return null;
            }
        }

        public IQueryable<TheachExerCategory> GetAllTheachExerCategoryByExerId(int ExerId)
        {
            try
            {
                TheachExerCategoryDao SectionDao = new TheachExerCategoryDao(this.DBContext);
                return SectionDao.GetAllTheachExerCategoryByExerId(ExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheachExerCategoryByExerId", className);
                // Here the exception is rethrown after logging, not turned into null, so callers
                // of this method need their own try.
                throw ex;
            }
        }
    }
}
