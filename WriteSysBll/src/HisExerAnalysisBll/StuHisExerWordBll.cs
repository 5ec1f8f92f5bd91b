/*
 * Exposes StuHistoryExerWordDao operations for StuHisExerWordInfo rows: insert, delete by Id, list
 * and count by history exercise Id, and delete by corrected exercise Id. The constructor fetches a
 * context; each method builds a Dao on it and returns false, null or 0 after logging any
 * exception.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.HisExerAnalysis;
using WriteSysUtil;

namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerWordBll
    {
        private const string className = "StuHisExerWordBll";
        /// <summary>
        /// Starts as null and stays null if the constructor's fetch throws.
        /// </summary>
        private WriteSysEntities DBContext = null;
        public StuHisExerWordBll()
        {
            try
            {
                // Any exception from GetDBContext is discarded here, with no log entry.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }
        public bool InsertStuHisExerWordInfo(StuHisExerWordInfo m_StuHisExerWordInfo)
        {
            try
            {

                // Each call creates its own Dao over the stored context.
                StuHisExerWordDao TestEc = new StuHisExerWordDao(DBContext);
                return TestEc.InsertStuHisExerWordInfo(m_StuHisExerWordInfo);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerWordInfo", className);

                return false;
            }
        }

        public bool DeleteStuHisExerWordInfo(int m_StuHisExerWordInfoId)
        {
            try
            {

                StuHisExerWordDao TestEc = new StuHisExerWordDao(DBContext);
                return TestEc.DeleteStuHisExerWordInfo(m_StuHisExerWordInfoId);
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerWordInfo", className);

                return false;
            }
        }
        public IQueryable<StuHisExerWordInfo> GetStuHisExerWordInfoById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerWordDao TestEc = new StuHisExerWordDao(DBContext);
                // Returns all word-info rows for one history exercise Id as a query, or null if
                // building it throws.
                return TestEc.GetStuHisExerWordInfoById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerWordInfoById", className);

                return null;
            }
        }

        public int GetHisAdvanceWord(int m_StuHisExerId)
        {
            try
            {
                StuHisExerWordDao TestEc = new StuHisExerWordDao(DBContext);
                // The int result comes straight from the Dao; its meaning is defined there.
                return TestEc.GetHisAdvanceWord(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisAdvanceWord", className);

                // The fallback of 0 on an exception cannot be told apart from a real result of 0.
                return 0;
            }
        }

        /// <summary>
        /// 删除练习生成的历史匹配记录
        /// </summary>
        /// <param name="m_TeachExerId">练习Id</param>
        /// <returns></returns>
        public bool DeleteStuHisExerWordInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {

                StuHisExerWordDao TestEc = new StuHisExerWordDao(DBContext);
                // Deletes every history word record linked to the given exercise Id rather than
                // one record.
                return TestEc.DeleteStuHisExerWordInfo_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {

                // Logs under this method's own name before returning false.
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerWordInfo_TeachExerId", className);
                return false;
            }
        }
    }



}
