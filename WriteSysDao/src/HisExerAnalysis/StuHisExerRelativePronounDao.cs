/*
 * Persists, counts, reads and removes relative pronoun records tied to a student history exercise,
 * through a WriteSysEntities object context that is either fetched from DBContextManager or handed
 * in by the caller. Inserts and deletes stage changes on the context and commit them with one
 * SaveChanges, reporting true only when at least one object was written. Reads return either a
 * deferred query or a count computed by the database. Every failure is logged with the class and
 * method name and rethrown.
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
    public class StuHisExerRelativePronounDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog with the method name so each log line shows which class
        /// failed.
        /// </summary>
        private const string className = "StuHisExerRelativePronounDao";
        /// <summary>
        /// 数据库上下文
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager throws, the exception is discarded and DBContext is left null; every
        /// method then throws on its first use of the field, logs it and rethrows.
        /// </summary>
        public StuHisExerRelativePronounDao()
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
        /// Sharing one context across DAOs lets a single SaveChanges commit their staged changes
        /// together.
        /// </summary>
        public StuHisExerRelativePronounDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加StuHisExerRelativePronoun
        /// </summary>
        /// <param name="m_StuHisExerRelativePronoun"></param>
        /// <returns></returns>
        public bool InsertStuHisExerRelativePronoun(StuHisExerRelativePronoun m_StuHisExerRelativePronoun)
        {
            try
            {
                // Stages the insert on the context; the row is written only by the SaveChanges
                // that follows.
                DBContext.AddToStuHisExerRelativePronoun(m_StuHisExerRelativePronoun);
                int result = DBContext.SaveChanges();
                // SaveChanges returns how many objects it wrote, so one inserted record gives 1
                // and true.
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerRelativePronoun", className);
                throw e;
            }
        }
        /// <summary>
        /// 通过学生历史练习id删除StuHisExerRelativePronoun
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerRelativePronoun(int m_StuHisExerId)
        {
            try
            {
                // Every matching record for the exercise is removed; with none, the result is 0
                // and false.
                List<StuHisExerRelativePronoun> StuHisExerRelativePronouns = DBContext.StuHisExerRelativePronoun.Where(p => p.StuHisExerId == m_StuHisExerId).ToList();
                // Each record from the materialized list is marked deleted; the list is fixed
                // before the loop, so deleting does not disturb a running query.
                foreach (StuHisExerRelativePronoun StuHisExerRelativePronoun in StuHisExerRelativePronouns)
                {
                    DBContext.DeleteObject(StuHisExerRelativePronoun);
                }
                // All staged deletes go out in this one call; two matching records give 2 and
                // true.
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerRelativePronoun", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过学生历史练习ID查询StuHisExerRelativePronoun
        /// </summary>
        /// <param name="m_StuHistoryExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerRelativePronoun>
            GetStuHisExerRelativePronounById(int m_StuHistoryExerId)
        {
            try
            {
                // The query is deferred: it executes when the caller enumerates it, outside this
                // try block, and needs the context to be alive at that time. An id with no records
                // gives an empty sequence.
                var StuHisExerRelativePronouns = DBContext.StuHisExerRelativePronoun.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                IQueryable<StuHisExerRelativePronoun> _StuHisExerRelativePronoun = StuHisExerRelativePronouns;
                return _StuHisExerRelativePronoun;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerRelativePronounById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取指代记录的条数
        /// </summary>
        /// <param name="StuHisExerId"></param>
        /// <returns></returns>
        public int GetHisRelativeCount(Int32 StuHisExerId)
        {
            try
            {
                // Count is translated into a database COUNT, so no rows are loaded; an exercise
                // with five records returns 5, one with none returns 0.
                int count = DBContext.StuHisExerRelativePronoun
                    .Where(m => m.StuHisExerId == StuHisExerId).Count();
                return count;

            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetHisRelativeCount", className);
                throw e;
            }
        }


        /// <summary>
        /// 通过教师练习ID删除StuHisExerRelativePronoun
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerRelativePronoun_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Navigating to StuHistoryExer makes the database join each record to its history
                // exercise and filter on that exercise's TeachExerID.
                List<StuHisExerRelativePronoun>
                StuHisExerRelativePronouns = DBContext.
                StuHisExerRelativePronoun.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();

                foreach (StuHisExerRelativePronoun StuHisExerRelativePronoun in StuHisExerRelativePronouns)
                {
                    DBContext.DeleteObject(StuHisExerRelativePronoun);
                }
                // When no record matches, nothing is staged, SaveChanges returns 0, and the result
                // is false.
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerRelativePronoun_TeachExerId", className);
                throw e;
            }
        }
    }
}
