/*
 * Adds, queries and deletes StuHisExerGraAnaly rows tied to a student's history exercise, through
 * an Entity Framework object context. The context comes from DBContextManager or from the caller.
 * Each write ends with one SaveChanges on it and returns false when that call reports no saved
 * entries. Rows can be deleted by history exercise ID, or by teaching exercise ID through the
 * StuHistoryExer navigation. The lookup returns an unexecuted query, and failures are logged with
 * method and class name, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerGraAnalyDao
    {
        #region 构造函数
        private const string className = "StuHisExerGraAnalyDao";
        /// <summary>
        /// Every method uses this one context, so a context passed to the second constructor also
        /// carries any pending changes made by other code that shares it.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        public StuHisExerGraAnalyDao()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception e)
            {


            }


        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">mDBContext</param>
        public StuHisExerGraAnalyDao(WriteSysEntities mDBContext)
        {
            // The caller owns this context and its lifetime; queries returned by this class run
            // against it later, so it must stay open until they are enumerated.
            DBContext = mDBContext;
        }
        #endregion

        #region 插入

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_StuHisExerGraAnaly"></param>
        /// <returns></returns>
        public bool InsertStuHisExerGraAnaly(WriteSysEntity.DB.StuHisExerGraAnaly m_StuHisExerGraAnaly)
        {
            try
            {
                DBContext.AddToStuHisExerGraAnaly(m_StuHisExerGraAnaly);
                // SaveChanges returns the number of entries written: adding one row gives 1 and
                // true. In a shared context the count also includes other pending changes, which
                // are committed here too.
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                // Logs the message under this method and class name, then rethrows, so the caller
                // still sees the failure.
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerGraAnaly", className);
                throw e;
            }
        }
        #endregion

        #region 删除
        public bool DeleteStuHisExerGraAnaly(int m_StuHisExerId)
        {
            try
            {
                // First throws if the exercise has no analysis record. Every record of the
                // exercise is deleted when several exist.
                WriteSysEntity.DB.StuHisExerGraAnaly graAnaly = DBContext.StuHisExerGraAnaly.First(p => p.StuHisExerId == m_StuHisExerId);
                // ToList loads the matches before any DeleteObject call, and all the deletions go
                // to the database in the single SaveChanges below.
                foreach (WriteSysEntity.DB.StuHisExerGraAnaly item in DBContext.StuHisExerGraAnaly.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    DBContext.DeleteObject(item);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerGraAnaly", className);
                throw e;
            }

        }

        #endregion

        #region 查询

        /// <summary>
        /// 根据历史学生练习记录ID  查询这次练习所有的分析记录
        /// </summary>
        /// <param name="m_StuHistoryExerId">历史学生练习记录ID</param>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.StuHisExerGraAnaly> GetStuHisExerGraAnalyById(int m_StuHistoryExerId)
        {
            try
            {
                // The query is deferred: nothing runs here. Errors raised when the caller
                // enumerates it escape this try block and are not logged.
                IQueryable<WriteSysEntity.DB.StuHisExerGraAnaly> stuHisExerGraAnalyList = DBContext.StuHisExerGraAnaly.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                return stuHisExerGraAnalyList;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerGraAnalyById", className);
                throw e;
            }
        }
        #endregion


        #region 根据授课练习ID,删除历史练习集合
        /// <summary>
        /// 根据授课练习ID,删除历史练习集合
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerGraAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Joins through StuHistoryExer, so analysis rows of every history exercise under
                // this teaching exercise are removed. No match throws nothing: SaveChanges then
                // returns 0 and the method returns false.
                System.Collections.Generic.List<WriteSysEntity.DB.StuHisExerGraAnaly> stuHisExerGraAnalyList = DBContext.StuHisExerGraAnaly.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (WriteSysEntity.DB.StuHisExerGraAnaly graAnaly in stuHisExerGraAnalyList)
                {
                    DBContext.DeleteObject(graAnaly);
                }
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerGraAnaly_TeachExerId", className);
                throw e;
            }

        }
        #endregion
    }
}
