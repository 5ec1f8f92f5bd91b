/*
 * Reads, inserts and deletes ExamOnlineSetting rows through an Entity Framework object context
 * held in DBContext. Every method uses that one context, which is either fetched from
 * DBContextManager or handed in by the caller. Each write stages its change and calls SaveChanges
 * at once, returning true when at least one entry was written. Lookups use First, so a missing row
 * raises an exception rather than returning null. Every method catches any exception, logs its
 * message with the method name and className through WriteSysLog, and rethrows it.
 */
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System;

namespace WriteSysDao.WriteSetting
{
    /// <summary>
    /// ExamOnlineSettingDao
    /// </summary>
    public class ExamOnlineSettingDao
    {
        #region 属性变量声明
        /// <summary>
        /// 获取DB context对象
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the class label in every log entry.
        /// </summary>
        private const string className = "ExamOnlineSettingDao";

        #endregion

        #region 构造方法
        public ExamOnlineSettingDao()
        {
            try
            {
                // If GetDBContext throws, the exception is dropped and DBContext stays null, so
                // later calls fail inside their own try blocks and are logged there.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }

        public ExamOnlineSettingDao(WriteSysEntities mDBContext)
        {
            // Lets the caller supply a context, so entities loaded elsewhere on that same context
            // can be passed in and tracked here.
            DBContext = mDBContext;
        }
        #endregion

        #region 写入ExamOnlineSetting
        /// <summary>
        /// 写入ExamOnlineSetting
        /// </summary>
        public bool InsertExamOnlineSetting(ExamOnlineSetting m_ExamOnlineSetting)
        {
            try
            {
                // Only stages the new entity; nothing reaches the database until SaveChanges on
                // the next line.
                DBContext.AddToExamOnlineSetting(m_ExamOnlineSetting);
                int difference = DBContext.SaveChanges();
                // SaveChanges returns the number of entries written, so one inserted row gives 1
                // and true.
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertExamOnlineSetting", className);
                throw e;
            }
        }

        #endregion

        #region 根据习题ID查找ExamOnlineSetting
        /// <summary>
        /// 根据习题ID查找ExamOnlineSetting的Model
        /// </summary>
        public ExamOnlineSetting GetExamOnlineSettingByExerId(int m_ExerId)
        {
            try
            {
                IQueryable<ExamOnlineSetting> examOnlineSetting = from m in DBContext.ExamOnlineSetting
                                                  where m.TeachExerId == m_ExerId
                                                  select m;
                // If several settings share the exercise id, First returns one of them with no
                // defined order; with none it throws InvalidOperationException.
                return examOnlineSetting.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExamOnlineSettingByExerId", className);
                throw e;
            }
        }

        #endregion

        #region 删除ExamOnlineSetting
        /// <summary>
        /// 删除ExamOnlineSetting
        /// </summary>
        public bool DeleteExamOnlineSetting(int m_ExamOnlineSettingId)
        {
            try
            {
                // Throws when no setting has this id, so a missing id surfaces as a logged
                // exception, not as false.
                var query = DBContext.ExamOnlineSetting.
                First(p => p.ExamOnlineSettingId == m_ExamOnlineSettingId);
                DBContext.DeleteObject(query);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExamOnlineSetting", className);
                throw e;
            }
        }
        #endregion

        #region 根据习题ID删除ExamOnlineSetting
        /// <summary>
        /// 根据习题ID删除ExamOnlineSetting
        /// </summary>
        public bool DeleteExamOnlineSettingByExerId(int m_ExerId)
        {
            try
            {
                // Deletes every setting for the exercise; First throws when there is none.
                var query = DBContext.ExamOnlineSetting.
                First(p => p.TeachExerId == m_ExerId);
                // ToList reads all matching rows before the loop, so deletions are staged on
                // loaded objects rather than while the query is being enumerated; three settings
                // for the exercise give three deletions and SaveChanges returns 3.
                foreach (ExamOnlineSetting item in DBContext.ExamOnlineSetting.Where(p => p.TeachExerId == m_ExerId).ToList())
                    DBContext.DeleteObject(item);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExamOnlineSettingByExerId", className);
                throw e;
            }
        }
        #endregion

        #region 根据设定ID查找ExamOnlineSetting
        /// <summary>
        /// 根据ID查找ExamOnlineSetting的Model
        /// </summary>
        public ExamOnlineSetting GetExamOnlineSettingById(int m_ExamOnlineSettingId)
        {
            try
            {
                IQueryable<ExamOnlineSetting> examOnlineSetting = from m in DBContext.ExamOnlineSetting
                                                                  where m.ExamOnlineSettingId == m_ExamOnlineSettingId
                                                                  select m;
                return examOnlineSetting.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExamOnlineSettingById", className);
                throw e;
            }
        }
        #endregion
    }
}
