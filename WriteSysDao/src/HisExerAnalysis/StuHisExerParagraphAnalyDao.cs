/*
 * Persists, reads and removes paragraph analysis rows tied to a student history exercise, working
 * through a WriteSysEntities object context. Each method stages its work on that context and
 * commits it with SaveChanges, so anything else already pending on a shared context is written in
 * the same call. Writes return true when SaveChanges counts at least one object written and false
 * when it counts none. Failures are logged under the class and method name, then rethrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data;
using System.Data.Entity;
using WriteSysUtil;
using System.Linq.Expressions;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerParagraphAnalyDao
    {
        private const string className = "StuHisExerParagraphAnalyDao";
        /// <summary>
        /// 数据库上下文
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// Takes the context from DBContextManager; if that throws, the exception is dropped and
        /// DBContext stays null, so each later method fails on its first use of the field and goes
        /// through its logging catch.
        /// </summary>
        public StuHisExerParagraphAnalyDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Giving several DAOs the same context lets one SaveChanges write all of their staged
        /// changes together.
        /// </summary>
        public StuHisExerParagraphAnalyDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加StuHisExerParagraphAnaly
        /// </summary>
        /// <param name="m_StuHisExerParagraphAnaly"></param>
        /// <returns></returns>
        public bool InsertStuHisExerParagraphAnaly(StuHisExerParagraphAnaly m_StuHisExerParagraphAnaly)
        {
            try
            {
                // Only marks the entity as added; nothing reaches the database until SaveChanges
                // runs.
                DBContext.AddToStuHisExerParagraphAnaly(m_StuHisExerParagraphAnaly);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerParagraphAnaly", className);
                throw e;
            }
        }
        /// <summary>
        /// 通过学生历史练习id删除StuHisExerParagraphAnaly
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerParagraphAnaly(int m_StuHisExerId)
        {
            try
            {
                // Removes every record for this exercise. No record makes
                // First throw.
                StuHisExerParagraphAnaly StuHisExerParagraphAnaly = DBContext.StuHisExerParagraphAnaly.First(p => p.StuHisExerId == m_StuHisExerId);
                // The matches are materialized with ToList before any is marked deleted, so the
                // loop walks a fixed list rather than a query still reading from the database.
                foreach (StuHisExerParagraphAnaly item in DBContext.StuHisExerParagraphAnaly.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                {
                    DBContext.DeleteObject(item);
                }
                // One SaveChanges issues all staged deletes together; three matching rows give a
                // result of 3 and true.
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerParagraphAnaly", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取分段分析
        /// </summary>
        /// <param name="m_StuHistoryExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerParagraphAnaly>
            GetStuHisExerParagraphAnalyById(int m_StuHistoryExerId)
        {
            try
            {
                // Only builds the query; it runs when the caller enumerates it, so database errors
                // surface there rather than in this catch, and the context must still be usable
                // then. No match yields an empty sequence.
                var StuHisExerParagraphAnalys = 
                    DBContext.StuHisExerParagraphAnaly.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                IQueryable<StuHisExerParagraphAnaly> _StuHisExerParagraphAnaly = StuHisExerParagraphAnalys;
                return _StuHisExerParagraphAnaly;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerParagraphAnalyById", className);
                throw e;
            }
        }
        /// <summary>
        /// 通过教师练习ID删除StuHisExerParagraphAnaly
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerParagraphAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The filter follows the StuHistoryExer navigation property, so the database joins
                // each row to its history exercise and keeps those whose exercise carries this
                // TeachExerID.
                List<StuHisExerParagraphAnaly> 
                    StuHisExerParagraphAnalys = DBContext.
                    StuHisExerParagraphAnaly.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();

                foreach (StuHisExerParagraphAnaly StuHisExerParagraphAnaly in StuHisExerParagraphAnalys)
                {
                    DBContext.DeleteObject(StuHisExerParagraphAnaly);
                }
                // With no matching rows nothing is staged, SaveChanges returns 0, and the method
                // returns false without throwing.
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerParagraphAnaly_TeachExerId", className);
                throw e;
            }
        }
    }
}
