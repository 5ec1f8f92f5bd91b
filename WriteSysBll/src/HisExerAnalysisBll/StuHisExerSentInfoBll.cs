/*
 * Passes insert, delete, lookup and count requests for student history exercise sentence records
 * through to StuHisExerSentInfoDao, which does the data work. The constructor fetches one context
 * from DBContextManager and keeps it. Each method then builds a fresh DAO on that same context,
 * calls one DAO method and returns its result. A failure inside a call is written to WriteSysLog
 * with the method name and this class name, then turned into a neutral return value (false, null
 * or 0) instead of an exception.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.HisExerAnalysis;

namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerSentInfoBll
    {
        private const string className = "StuHisExerSentInfoBll";
        /// <summary>
        /// Shared by every DAO this object creates. It stays null if the constructor's lookup
        /// fails, and that null is still handed to each DAO.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuHisExerSentInfoBll()
        {
            // Any exception from fetching the context is discarded, so construction itself never
            // fails.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public bool InsertStuHisExerSentInfo(StuHisExerSentInfo m_StuHisExerSentInfo)
        {
            try
            {
                StuHisExerSentInfoDao mStuHisExerSentInfoDao = new StuHisExerSentInfoDao(DBContext);
                return mStuHisExerSentInfoDao.InsertStuHisExerSentInfo(m_StuHisExerSentInfo);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerSentInfo", className);
                return false;
            }
        }

        public bool DeleteStuHisExerSentInfo(int m_StuHisExerSentInfoId)
        {
            try
            {
                StuHisExerSentInfoDao mStuHisExerSentInfoDao = new StuHisExerSentInfoDao(DBContext);
                return mStuHisExerSentInfoDao.DeleteStuHisExerSentInfo(m_StuHisExerSentInfoId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentInfo", className);
                return false;
            }
        }

        public IQueryable<StuHisExerSentInfo> GetStuHisExerSentInfoById(int m_StuHisExerId)
        {
            try
            {
                // The result is a query object. If it is deferred, errors that happen when the
                // caller enumerates it fall outside this try block.
                StuHisExerSentInfoDao mStuHisExerSentInfoDao = new StuHisExerSentInfoDao(DBContext);
                return mStuHisExerSentInfoDao.GetStuHisExerSentInfoById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerSentInfoById", className);
                return null;
            }
        }

        /// <summary>
        /// 得到错别字错误数量
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public int GetHisSignIndexCount(int m_StuHisExerId)
        {
            try
            {
                StuHisExerSentInfoDao mStuHisExerSentInfoDao = new StuHisExerSentInfoDao(DBContext);
                return mStuHisExerSentInfoDao.GetHisSignIndexCount(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisSignIndexCount", className);
                // Zero here also stands for "failed", so a caller cannot tell a real count of zero
                // from an error without checking the log.
                return 0;
            }
        }

        public bool DeleteStuHisExerSentInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerSentInfoDao mStuHisExerSentInfoDao = new StuHisExerSentInfoDao(DBContext);
                // Removes records by the teacher exercise id rather than by a record's own id;
                // which rows fall under that id is decided in the DAO.
                return mStuHisExerSentInfoDao.DeleteStuHisExerSentInfo_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentInfo_TeachExerId", className);
                return false;
            }
        }
    }
}
