/*
 * Adds, changes, deletes and reads entries of the sentence error library table through one entity
 * context, taken from DBContextManager or passed in by the caller. Reads either fetch one entry by
 * its SentErrorId or return a deferred query over all entries. Writes depend on SaveChanges, which
 * saves every pending change in that context, and report true when at least one object was saved.
 * Errors are logged with className and the method name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteSentMark
{
    /// <summary>
    /// 问题库数据访问层
    /// </summary>
    public class SentErrorLibDao
    {
        const String className = "SentErrorLibDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SentErrorLibDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="mDBContext">数据库实例</param>
        public SentErrorLibDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入和保存问题库信息
        /// </summary>
        /// <param name="m_SentErrorLib">问题库信息</param>
        /// <returns></returns>
        public bool InsertSentErrorLib(SentErrorLib m_SentErrorLib)
        {
            try
            {
                // The entry is only staged as added here; SaveChanges writes it and returns 1 for
                // one new row, giving true.
                DBContext.AddToSentErrorLib(m_SentErrorLib);

                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentErrorLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新问题库
        /// </summary>
        /// <param name="m_SentErrorLib">问题库</param>
        /// <returns>返回更新结果</returns>
        public bool UpdateSentErrorLib(SentErrorLib m_SentErrorLib)
        {
            try
            {
                // The result comes only from saving what the context already tracks, so changes
                // must first be made on an entry loaded through this same context, such as one
                // from GetSentErrorLibById; with nothing modified, SaveChanges returns 0 and the
                // method returns false.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentErrorLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除问题库
        /// </summary>
        /// <param name="m_SentErrorLibId">问题库Id</param>
        /// <returns>返回更新结果</returns>
        public bool DeleteSentErrorLib(int m_SentErrorLibId)
        {
            try
            {
                // An id with no entry makes First throw, which is logged and rethrown rather than
                // returned as false.
                var query = DBContext.SentErrorLib.First(p => p.SentErrorId == m_SentErrorLibId);
                DBContext.DeleteObject(query);

                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentErrorLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据问题库ID获取问题库信息
        /// </summary>
        /// <param name="m_SentErrorLibId">问题库ID</param>
        /// <returns>返回问题库</returns>
        public SentErrorLib GetSentErrorLibById(int m_SentErrorLibId)
        {
            try
            {
                var query = from m in DBContext.SentErrorLib
                            where m.SentErrorId == m_SentErrorLibId
                            select m;

                // First throws when the id matches no entry, so callers get an exception, not
                // null.
                SentErrorLib entity = query.First();
                return entity;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentErrorLibById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有的问题库
        /// </summary>
        /// <returns>返回所有的问题库列表</returns>
        public IQueryable<SentErrorLib> GetAllSentErrorLib()
        {
            try
            {
                // Returns the unfiltered query without running it; the whole table is read only
                // when the caller enumerates it, through this object's context.
                var query = from m in DBContext.SentErrorLib
                            select m;

                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentErrorLib", className);
                throw ex;
            }
        }
    }
}
