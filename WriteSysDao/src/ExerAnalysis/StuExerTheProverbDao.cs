/*
 * Stores and reads the proverb rows linked to a student's essay through one Entity Framework
 * object context. Each write method changes tracked entities and then calls SaveChanges once,
 * returning true only when at least one row was written. Query methods either return deferred
 * queries that run when the caller enumerates them, or run at once through First or Count. Every
 * method except the constructors logs a failure with its own method name and then rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.ExerAnalysis
{
    public class StuExerTheProverbDao
    {
        private static string className = "ExerCoordinateConjunctionDao";
        /// <summary>
        /// The context shared by every method; entities loaded through it stay tracked, so changes
        /// made to them are written by the next SaveChanges on this same context.
        /// </summary>
        WriteSysEntities DBContext;
        public StuExerTheProverbDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception e) { }
        }
        /// <summary>
        /// Lets the caller pass a context shared with other DAOs, so entities tracked through one
        /// are visible to the others.
        /// </summary>
        public StuExerTheProverbDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 添加俗语信息
        /// </summary>
        /// <param name="m_StuExerTheProverb">俗语对象</param>
        /// <returns>bool</returns>
        public bool InsertStuExerTheProverb(StuExerTheProverb m_StuExerTheProverb)
        {
            try
            {
                DBContext.AddToStuExerTheProverb(m_StuExerTheProverb);
                // SaveChanges returns the number of entries written, so one new row gives 1 and
                // the method returns true.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExerTheProverb", className);
                throw e;
            }
        }
        /// <summary>
        /// 更新俗语信息
        /// </summary>
        /// <param name="m_StuExerTheProverb">俗语对象</param>
        /// <returns>bool</returns>
        public bool UpdateStuExerTheProverb(StuExerTheProverb m_StuExerTheProverb)
        {
            try
            {
                // First loads the stored row into the context so the assignments below are
                // tracked; if no row has this id it throws InvalidOperationException, which is
                // logged and rethrown.
                StuExerTheProverb mm_StuExerTheProverb = DBContext.StuExerTheProverb.First(p => p.StuExerTheProverbId == m_StuExerTheProverb.StuExerTheProverbId);
                // Only StuExerId and TheProverbContent are copied; any other values on the
                // argument are ignored.
                mm_StuExerTheProverb.StuExerId = m_StuExerTheProverb.StuExerId;
                mm_StuExerTheProverb.TheProverbContent = m_StuExerTheProverb.TheProverbContent;
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStuExerTheProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除俗语信息
        /// </summary>
        /// <param name="m_StuExerTheProverbId">俗语ID</param>
        /// <returns>bool</returns>
        public bool DeleteStuExerTheProverb(int m_StuExerTheProverbId)
        {
            try
            {
                // The row must be loaded and tracked before DeleteObject can mark it; a missing id
                // throws from First.
                StuExerTheProverb mStuExerTheProverb = DBContext.StuExerTheProverb.First(p => p.StuExerTheProverbId == m_StuExerTheProverbId);
                DBContext.DeleteObject(mStuExerTheProverb);

                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerTheProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取俗语信息
        /// </summary>
        /// <param name="m_StuExerId">同学的作文ID</param>
        /// <returns>StuExerTheProverb对象集合</returns>
        public IQueryable<StuExerTheProverb> GetAllStuExerTheProverbById(int m_StuExerId)
        {
            try
            {
                // The query is deferred and runs only when the caller enumerates it, so database
                // errors surface there, outside this try block, and the context must still be
                // alive then.
                var m_StuExerTheProverb = DBContext.StuExerTheProverb.Where(m => m.StuExerId == m_StuExerId);
                return m_StuExerTheProverb;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExerTheProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过同学的作文ID获取俗语信息
        /// </summary>
        /// <param name="m_StuExerId">同学的作文ID</param>
        /// <returns>StuExerTheProverb对象</returns>
        public StuExerTheProverb GetStuExerTheProverbById(int m_StuExerId)
        {
            try
            {
                // An essay can have several proverb rows; with no ordering given, which one First
                // returns is left to the database, and an essay with none throws.
                var m_StuExerTheProverb = DBContext.StuExerTheProverb.Where(m => m.StuExerId == m_StuExerId);
                return m_StuExerTheProverb.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerTheProverbById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取俗语数量
        /// </summary>
        /// <param name="StuExerId">同学的作文ID</param>
        /// <returns>俗语数量</returns>
        public int GetProverbCount(int StuExerId)
        {
            try
            {
                var Proverb = DBContext.StuExerTheProverb.Where(m => m.StuExerId == StuExerId);
                // Count runs the filter as a single count query and gives 0 when the essay has no
                // proverbs.
                var WordNum = Proverb.Count();
                return WordNum;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbCount", className);
                throw e;
            }
        }

        public bool DeleteStuExerTheProverb_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Follows the StuExer navigation so rows of every student essay written for the
                // given exercise match; ToList loads them all before any is marked.
                List<StuExerTheProverb> TheProverb = DBContext.StuExerTheProverb.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();

                foreach (StuExerTheProverb theproverb in TheProverb)
                {
                    DBContext.DeleteObject(theproverb);
                }

                // All deletions are committed by one SaveChanges; three matched rows return 3 and
                // true, while no matched rows return 0 and false even though nothing failed.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerTheProverb_TeachExerId", className);
                throw e;
            }
        }
    }
}
