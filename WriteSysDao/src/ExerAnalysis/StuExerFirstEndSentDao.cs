/*
 * Stores and reads the first-and-last-sentence check results of student essays through one entity
 * context held in a field. The context comes either from DBContextManager.GetDBContext() or from
 * the caller, so several data-access objects can share one context and one unit of work. Each
 * write method stages changes on that context and then calls SaveChanges, which saves every
 * pending change in the context, not just the one staged here. The boolean result is true when at
 * least one object was saved, and every method logs a failure under its own name with className
 * and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.ExerAnalysis
{
    /// <summary>
    /// 学生作文首尾句检测结果
    /// </summary>
    public class StuExerFirstEndSentDao
    {
        /// <summary>
        /// Passed with the method name to WriteSysLog.PrintLog so each log line shows which class
        /// failed.
        /// </summary>
        const String className = "StuExerFirstEndSentDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public StuExerFirstEndSentDao()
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
        public StuExerFirstEndSentDao(WriteSysEntities mDBContext)
        {
            // Lets a caller pass a context already used by other objects, so entities they loaded
            // can be changed and saved here.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入作文首尾句检测结果信息
        /// </summary>
        /// <param name="m_StuExerFirstEndSent">作文首尾句检测结果信息</param>
        /// <returns></returns>
        public bool InsertStuExerFirstEndSent(StuExerFirstEndSent m_StuExerFirstEndSent)
        {
            try
            {
                DBContext.AddToStuExerFirstEndSent(m_StuExerFirstEndSent);

                // SaveChanges returns how many added, changed or deleted objects it saved; one new
                // row gives 1 and true, while 0 gives false.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerFirstEndSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新学生作文首尾句检测结果
        /// </summary>
        /// <param name="m_StuExerFirstEndSent">学生作文首尾句检测结果</param>
        /// <returns></returns>
        public bool UpdateStuExerFirstEndSent(StuExerFirstEndSent m_StuExerFirstEndSent)
        {
            try
            {
                // First throws when no row has this id, so an unknown id ends in the catch block
                // rather than in a false return.
                var que = DBContext.StuExerFirstEndSent.First(p => p.StuExerFirstEndSentId == m_StuExerFirstEndSent.StuExerFirstEndSentId);

                que.StuExerId = m_StuExerFirstEndSent.StuExerId;
                que.FirstEndSentContent = m_StuExerFirstEndSent.FirstEndSentContent;

                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerFirstEndSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除作文首尾检测结果
        /// </summary>
        /// <param name="m_StuExerFirstEndSentId">作文首尾检测结果Id</param>
        /// <returns>返回更新结果</returns>
        public bool DeleteStuExerFirstEndSent(int m_StuExerFirstEndSentId)
        {
            try
            {
                // As in the update, an id with no row makes First throw; the found entity is only
                // marked deleted until SaveChanges runs.
                var query = DBContext.StuExerFirstEndSent.First(p => p.StuExerFirstEndSentId == m_StuExerFirstEndSentId);
                DBContext.DeleteObject(query);

                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerFirstEndSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作文编号获取作文首尾句检测结果列表
        /// </summary>
        /// <param name="m_StuExerId">学生作文编号</param>
        /// <returns>返回作文首尾句检测结果列表</returns>
        public IQueryable<StuExerFirstEndSent> GetAllStuExerFirstEndSentById(int m_StuExerId)
        {
            try
            {
                // The query is deferred: it runs against the database only when the caller
                // enumerates it, so errors at that point fall outside this try block, and the
                // context must still be open then.
                var query = from m in DBContext.StuExerFirstEndSent
                            where m.StuExerId == m_StuExerId
                            select m;

                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerFirstEndSentById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作文编号获取作文首尾句检测结果
        /// </summary>
        /// <param name="m_StuExerId">学生作文编号</param>
        /// <returns>返回作文首尾句检测结果</returns>
        public StuExerFirstEndSent GetStuExerFirstEndSentById(int m_StuExerId)
        {
            try
            {
                var query = from m in DBContext.StuExerFirstEndSent
                            where m.StuExerId == m_StuExerId
                            select m;

                // Without an ordering, when an essay has several result rows the one returned is
                // whichever the database yields first; no row at all makes First throw.
                StuExerFirstEndSent que = query.First();

                return que;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerFirstEndSentById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文
        /// </summary>
        /// <param name="m_TeachExerId">教师Id</param>
        /// <returns>返回更新结果</returns>
        public bool DeleteStuExerFirstEndSent_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches results through each row's StuExer link whose TeachExerID equals the
                // argument, and loads them all before marking each one deleted, so one SaveChanges
                // removes them together.
                List<StuExerFirstEndSent> lst = DBContext.StuExerFirstEndSent.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuExerFirstEndSent m in lst)
                {
                    DBContext.DeleteObject(m);
                }
                // With no matching rows nothing is staged, so SaveChanges returns 0 and the method
                // returns false; three matching rows give 3 and true.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerFirstEndSent_TeachExerId", className);
                throw ex;
            }
        }
    }
}
