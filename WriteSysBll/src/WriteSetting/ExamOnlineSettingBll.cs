/*
 * Manages ExamOnlineSetting records through ExamOnlineSettingDao: inserting one and returning its
 * ID, fetching one by exercise ID, and deleting by setting ID or by exercise ID. Each method
 * builds a new DAO over the WriteSysEntities context that this object holds. Unlike the other
 * business classes in this document, every method logs a failure and then rethrows it, so callers
 * receive exceptions rather than fallback values.
 */
using System;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteSetting;

namespace WriteSysBll.WriteSetting
{
    public class ExamOnlineSettingBll
    {
        /// <summary>
        /// Class label sent to WriteSysLog with every failure message from this class.
        /// </summary>
        private const string className = "ExerNormBll";

        private WriteSysEntities DBContext;

        public ExamOnlineSettingBll()
        {
            try
            {
                // A failed lookup is swallowed here, unlike in the methods below, which rethrow;
                // DBContext then stays null.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            } catch(Exception) { }
        }

        public ExamOnlineSettingBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加网阅考试设置
        /// </summary>
        /// <param name="m_ExamOnlineSetting"></param>
        /// <returns></returns>
        public int InsertExamOnlineSetting(ExamOnlineSetting m_ExamOnlineSetting)
        {
            try
            {
                ExamOnlineSettingDao examSettingDao = new ExamOnlineSettingDao(DBContext);
                bool b = examSettingDao.InsertExamOnlineSetting(m_ExamOnlineSetting);
                // Returns the entity's ExamOnlineSettingId after the DAO call, not the DAO's
                // boolean b, so the caller gets the key the object holds at that point.
                return m_ExamOnlineSetting.ExamOnlineSettingId; 
            }
            catch(Exception e)
            {
                // Rethrows after logging, so there is no -1 fallback; a failed insert reaches the
                // caller as an exception.
                WriteSysLog.PrintLog(e.Message,"InsertExamOnlineSetting",className); throw e;
            }
        }

        /// <summary>
        /// 根据exerId获取考试设置
        /// </summary>
        /// <param name="m_ExerId"></param>
        /// <returns></returns>
        public ExamOnlineSetting GetExamOnlineSettingByExerId(int m_ExerId)
        {
            try
            {
                ExamOnlineSettingDao examSettingDao = new ExamOnlineSettingDao(DBContext);
                // Whatever the DAO returns is passed back as is, including null if it has no
                // setting for that exercise ID.
                ExamOnlineSetting examSetting = examSettingDao.GetExamOnlineSettingByExerId(m_ExerId); 
                return examSetting;
            }
            catch (Exception e) 
            { 
                WriteSysLog.PrintLog(e.Message, "GetExamOnlineSettingByExerId", className); throw e; 
            }
        }

        /// <summary>
        /// 删除考试设置
        /// </summary>
        /// <param name="m_ExamOnlineSettingId"></param>
        /// <returns></returns>
        public bool DeleteExamOnlineSetting(int m_ExamOnlineSettingId)
        {
            try
            {
                ExamOnlineSettingDao examSettingDao = new ExamOnlineSettingDao(DBContext);
                // Deletes by the setting's own ID and returns the DAO's flag; exceptions propagate
                // after logging.
                bool b = examSettingDao.DeleteExamOnlineSetting(m_ExamOnlineSettingId); 
                return b;
            }
            catch (Exception e) { 
                WriteSysLog.PrintLog(e.Message, "DeleteExamOnlineSetting", className); throw e; 
            }
        }

        /// <summary>
        /// 根据exerId删除考试设置
        /// </summary>
        /// <param name="m_ExerId"></param>
        /// <returns></returns>
        public bool DeleteExamOnlineSettingByExerId(int m_ExerId)
        {
            try
            {
                ExamOnlineSettingDao examSettingDao = new ExamOnlineSettingDao(DBContext);
                // Removes settings by exercise ID through a separate DAO method, rather than by
                // the setting's own ID.
                bool b = examSettingDao.DeleteExamOnlineSettingByExerId(m_ExerId); 
                return b;
            }
            catch (Exception e)
            {
                // Logged and rethrown, so callers must catch the exception rather than test for
                // false.
                WriteSysLog.PrintLog(e.Message, "DeleteExamOnlineSettingByExerId", className); throw e;
            }
        }
    }
}
