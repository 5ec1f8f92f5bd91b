/*
 * Gives callers a business-layer entry point for StuExerFirstEndSent records. Each public method
 * builds a fresh StuExerFirstEndSentDao on the shared DBContext field, forwards its arguments and
 * returns the DAO's answer. Every method turns an exception into a log line through
 * WriteSysLog.PrintLog plus a neutral result (false or null), so callers must check return values
 * rather than catch. The context is fetched once in the constructor, so all calls on one instance
 * go through the same context.
 */
using System;
using System.Linq;
using WriteSysDao.ExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.ExerAnalysisBll
{
  public   class StuExerFirstEndSentBll
    {

        /// <summary>
        /// Passed to PrintLog as the class tag of every log entry written here.
        /// </summary>
        private const string className = "StuExerFirstEndSentBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// If GetDBContext throws, the exception is discarded and DBContext stays null; each method
        /// then hands that null to the DAO, and any exception this causes is caught and logged by
        /// that method.
        /// </summary>
        public StuExerFirstEndSentBll()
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
        /// Returns false both when the DAO returns false and when any exception is thrown, so false
        /// alone does not say which happened.
        /// </summary>
        public bool InsertStuExerFirstEndSent(WriteSysEntity.DB.StuExerFirstEndSent m_StuExerFirstEndSent)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);
                return mDao.InsertStuExerFirstEndSent(m_StuExerFirstEndSent);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertStuExerFirstEndSent", className);
                return false;
            }
        }


        public bool UpdateStuExerFirstEndSent(WriteSysEntity.DB.StuExerFirstEndSent m_StuExerFirstEndSent)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);

                return mDao.UpdateStuExerFirstEndSent(m_StuExerFirstEndSent);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateStuExerFirstEndSent", className);
                return false;
            }
        }

        public bool DeleteStuExerFirstEndSent(int m_StuExerFirstEndSentId)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);

                return mDao.DeleteStuExerFirstEndSent(m_StuExerFirstEndSentId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteStuExerFirstEndSent", className);
                return false;
            }
        }


        /// <summary>
        /// Returns the DAO's query for the given student exercise id, or null after an exception.
        /// If the query is deferred, the database runs only when the caller enumerates it, outside
        /// this try block, so such errors reach the caller instead of the log.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.StuExerFirstEndSent> GetAllStuExerFirstEndSentById(int m_StuExerId)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);
                return mDao.GetAllStuExerFirstEndSentById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllStuExerFirstEndSentById", className);
                return null;
            }
        }
        public WriteSysEntity.DB.StuExerFirstEndSent GetStuExerFirstEndSentById(int m_StuExerId)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);
                return mDao.GetStuExerFirstEndSentById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetStuExerFirstEndSentById", className);
                return null;
            }
        }


        public bool DeleteStuExerFirstEndSent_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerFirstEndSentDao mDao = new StuExerFirstEndSentDao(DBContext);

                return mDao.DeleteStuExerFirstEndSent_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteStuExerFirstEndSent_TeachExerId", className);
                return false;
            }
        }

    }

}
