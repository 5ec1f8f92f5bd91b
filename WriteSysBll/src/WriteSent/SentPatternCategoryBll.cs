/*
 * Carries out insert, update, delete, get-by-id and get-all operations for SentPatternCategory
 * records. Each call is delegated to a new SentPatternCategoryDao over one WriteSysEntities
 * context. A constructor fixes that context, taking it from DBContextManager or from the caller.
 * When the Dao throws, the message goes to WriteSysLog with the method name and className. The
 * method then returns false for writes or null for reads.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSent;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteSent
{
    public class SentPatternCategoryBll
    {
        /// <summary>
        /// Name recorded as the class in WriteSysLog entries.
        /// </summary>
        private const string className = "SentPatternCategoryBll";
        /// <summary>
        /// Context shared by all Daos created here; it is assigned only in the constructors.
        /// </summary>
        private WriteSysEntities DBContext;

        public SentPatternCategoryBll()
        {
            // A throwing GetDBContext is silently caught, so construction succeeds with DBContext
            // still null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public SentPatternCategoryBll(WriteSysEntities mDBContext)
        {
            // The caller supplies and owns this context; it is stored without validation.
            this.DBContext = mDBContext;
        }

        public bool InsertSentPatternCategory(SentPatternCategory m_SentPatternCategory)
        {
            try
            {
                SentPatternCategoryDao SectionDao = new SentPatternCategoryDao(DBContext);
                return SectionDao.InsertSentPatternCategory(m_SentPatternCategory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentPatternCategory", className);
                // False stands for either a Dao-reported failure or a logged exception.
                return false;
            }
        }

        public bool UpdateSentPatternCategory(SentPatternCategory m_SentPatternCategory)
        {
            try
            {
                SentPatternCategoryDao SectionDao = new SentPatternCategoryDao(DBContext);
                return SectionDao.UpdateSentPatternCategory(m_SentPatternCategory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentPatternCategory", className);
                return false;
            }
        }

        public bool DeleteSentPatternCategory(int m_SentPatternCategoryId)
        {
            try
            {
                SentPatternCategoryDao SectionDao = new SentPatternCategoryDao(DBContext);
                return SectionDao.DeleteSentPatternCategory(m_SentPatternCategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentPatternCategory", className);
                return false;
            }
        }
        public SentPatternCategory GetSentPatternCategoryById(int m_SentPatternCategoryId)
        {
            try
            {
                SentPatternCategoryDao SectionDao = new SentPatternCategoryDao(this.DBContext);
                return SectionDao.GetSentPatternCategoryById(m_SentPatternCategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentPatternCategoryById", className);
                // Null may mean a logged exception or a null from the Dao itself.
                return null;
            }
        }

        public IQueryable<SentPatternCategory> GetAllSentPatternCategory()
        {
            try
            {
                SentPatternCategoryDao SectionDao = new SentPatternCategoryDao(this.DBContext);
                // If the IQueryable is deferred, errors surface during the caller's enumeration,
                // outside this try.
                return SectionDao.GetAllSentPatternCategory();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentPatternCategory", className);
                return null;
            }
        }
    }
}
