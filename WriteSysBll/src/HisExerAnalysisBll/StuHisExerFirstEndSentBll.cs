/*
 * Business-layer wrapper around StuHisExerFirstEndSentDao for StuHisExerFirstEndSent records. It
 * offers insert, delete by row id or by teaching exercise id, and a query for all records of one
 * historical student exercise id. The constructor stores a context from DBContextManager, and each
 * method builds a fresh DAO on it and forwards the call. Exceptions are logged with the method and
 * class name, then turned into false for writes or null for the query.
 */
using System;
namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerFirstEndSentBll
    {
        private const string className = "StuHisExerFirstEndSentBll";
        /// <summary>
        /// Set once in the constructor and never reassigned afterwards; every DAO in this class is
        /// built on it.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        public StuHisExerFirstEndSentBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Callers reach the DAO's InsertStuHisExerFirstEndSent through this method. True can come
        /// only from the DAO; false comes either from the DAO or from a caught exception.
        /// </summary>
        public bool InserStuHisExerFirstEndSent(WriteSysEntity.DB.StuHisExerFirstEndSent m_StuHisExerFirstEndSent)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao m_StuHisExerFirstEndSentDao = new WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao(DBContext);
                return m_StuHisExerFirstEndSentDao.InsertStuHisExerFirstEndSent(m_StuHisExerFirstEndSent);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertStuHisExerFirstEndSent", className);
                return false;
            }
        }

        public bool DeleteStuHisExerFirstEndSent(int m_StuHisExerFirstEndSentId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao m_StuHisExerFirstEndSentDao = new WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao(DBContext);
                return m_StuHisExerFirstEndSentDao.DeleteStuHisExerFirstEndSent(m_StuHisExerFirstEndSentId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteStuHisExerFirstEndSent", className);
                return false;
            }
        }


        public System.Linq.IQueryable<WriteSysEntity.DB.StuHisExerFirstEndSent> GetStuHisExerFirstEndSentById(int m_StuHisExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao m_StuHisExerFirstEndSentDao = new WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao(DBContext);
                // The query is returned unenumerated. If it is deferred, any failure when the
                // caller iterates it happens outside this try and is not logged here.
                return m_StuHisExerFirstEndSentDao.GetStuHisExerFirstEndSentById(m_StuHisExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetStuHisExerFirstEndSentById", className);
                return null;
            }
        }

        public bool DeleteStuHisExerFirstEndSent_TeachExerId(int m_TeachExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao m_StuHisExerFirstEndSentDao = new WriteSysDao.HisExerAnalysis.StuHisExerFirstEndSentDao(DBContext);
                // Deletes by the teaching exercise id, not by the row id that
                // DeleteStuHisExerFirstEndSent takes; which rows match is decided in the DAO.
                return m_StuHisExerFirstEndSentDao.DeleteStuHisExerFirstEndSent_TeachExerId(m_TeachExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteStuHisExerFirstEndSent_TeachExerId", className);
                return false;
            }
        }
    }
}
