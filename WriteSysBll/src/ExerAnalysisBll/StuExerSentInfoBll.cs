/*
 * Business-layer wrapper around StuExerSentInfoDao for StuExerSentInfo records. It covers insert,
 * update, delete by row id or by teaching exercise id, fetching one record or all records for a
 * student exercise id, and a count. The constructor stores a context obtained from
 * DBContextManager. Every method then builds a new DAO on that same context, forwards the call,
 * and returns the DAO's result. Any exception raised during the forward is logged through
 * WriteSysLog.PrintLog and replaced by a fixed value: false for writes, null for lookups, 0 for
 * the count.
 */
using System;
namespace WriteSysBll.ExerAnalysisBll
{
    public class StuExerSentInfoBll
    {
        #region ！！！！！！！属性！！！！！！！
        /// <summary>
        /// Passed as the last argument of each PrintLog call so that log entries name this class.
        /// </summary>
        private const string className = "StuExerSentInfoBll";
        /// <summary>
        /// Held for the life of the instance and handed to every DAO created below, so all calls on
        /// one instance go through the same context.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        #endregion
        #region ！！！！！！！构造函数！！！！！！！
        public StuExerSentInfoBll()
        {
            try
            {
                // The context is fetched from DBContextManager rather than built here; whether
                // separate instances end up sharing it is up to that manager.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception e)
            {
            }
        }
        #endregion
        #region ！！！！！！！方法！！！！！！！
        public bool InsertStuExerSentInfo(WriteSysEntity.DB.StuExerSentInfo m_StuExerSentInfo)
        {
            try
            {
                // A DAO is constructed for each call and dropped afterwards; only DBContext
                // carries over from one call to the next.
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                return m_StuExerSentInfoDao.InsertStuExerSentInfo(m_StuExerSentInfo);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertStuExerSentInfo", className);
                // False here means an exception was caught and logged. Callers cannot tell that
                // apart from the DAO itself returning false.
                return false;
            }
        }
        public bool UpdateStuExerSentInfo(WriteSysEntity.DB.StuExerSentInfo m_StuExerSentInfo)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                return m_StuExerSentInfoDao.UpdateStuExerSentInfo(m_StuExerSentInfo);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "UpdateStuExerSentInfo", className);
                return false;
            }
        }
        public bool DeleteStuExerSentInfo(int m_StuExerSentInfoId)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                return m_StuExerSentInfoDao.DeleteStuExerSentInfo(m_StuExerSentInfoId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteSelfExer", className);
                return false;
            }
        }
        public System.Linq.IQueryable<WriteSysEntity.DB.StuExerSentInfo> GetAllStuExerSentInfoById(int m_StuExerId)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                // The result is an IQueryable. If the DAO's query is deferred, it runs when the
                // caller enumerates it, outside this try, so errors at that point are neither
                // logged nor turned into null here.
                return m_StuExerSentInfoDao.GetAllStuExerSentInfoById(m_StuExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllStuExerSentInfoById", className);
                return null;
            }
        }
        #endregion

        #region 根据指定ID获取StuExerSentInfo
        public WriteSysEntity.DB.StuExerSentInfo GetStuExerSentInfoById(int m_StuExerId)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                return m_StuExerSentInfoDao.GetStuExerSentInfoById(m_StuExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetStuExerSentInfoById", className);
                return null;
            }
        } 
        #endregion

        public int GetSignIndexCount(int m_StuExerId)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                return m_StuExerSentInfoDao.GetSignIndexCount(m_StuExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetSignIndexCount", className);
                // A caught exception yields 0, the same value as an exercise with no matching
                // rows, so 0 alone does not show that the count succeeded.
                return 0;
            }
        }

        public bool DeleteStuExerSentInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {
                WriteSysDao.ExerAnalysis.StuExerSentInfoDao m_StuExerSentInfoDao = new WriteSysDao.ExerAnalysis.StuExerSentInfoDao(DBContext);
                // Removes rows by the teaching exercise id rather than by a StuExerSentInfo id;
                // the bool is the DAO's own result.
                return m_StuExerSentInfoDao.DeleteStuExerSentInfo_TeachExerId(m_TeachExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteStuExerSentInfo_TeachExerId", className);
                return false;
            }
        }
    }
}
