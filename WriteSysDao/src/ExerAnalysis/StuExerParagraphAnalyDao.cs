/*
 * Stores, updates, removes and reads the paragraph-analysis rows of student essays through one
 * Entity Framework object context. The context comes either from DBContextManager or from the
 * caller, and every method works on that single instance. Each write stages its change and calls
 * SaveChanges at once, returning true when at least one entry was written. Failures are logged
 * with the method name and rethrown. Reads filter on the essay id and return either a deferred
 * query or the first matching row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.ExerAnalysis
{
    /// <summary>
    /// 学生作文段落分析统计表数据库操作类
    /// </summary>
    public class StuExerParagraphAnalyDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the class label, next to the name of the method that
        /// failed.
        /// </summary>
        private const string className = "StuExerParagraphAnalyDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        public StuExerParagraphAnalyDao()
        {
            // If GetDBContext throws, the exception is discarded and DBContext stays null. The
            // first data call then fails with a NullReferenceException, which that method logs and
            // rethrows.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// With a shared context, SaveChanges in any DAO also persists changes staged by the
        /// others, and an entity loaded by one DAO is tracked for all of them.
        /// </summary>
        public StuExerParagraphAnalyDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入学生作文段落分析统计记录
        /// </summary>
        /// <param name="m_StuExerParagraphAnaly">学生作文段落分析统计记录数据传输类</param>
        /// <returns></returns>
        public bool InsertStuExerParagraphAnaly(StuExerParagraphAnaly m_StuExerParagraphAnaly)
        {
            try
            {
                DBContext.AddToStuExerParagraphAnaly(m_StuExerParagraphAnaly);
                // SaveChanges returns the number of entries written, so zero gives false.
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerParagraphAnaly", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新学生作文段落分析统计记录
        /// </summary>
        /// <param name="m_StuExerParagraphAnaly">学生作文段落分析统计记录数据传输类</param>
        /// <returns></returns>
        public bool UpdateStuExerParagraphAnaly(StuExerParagraphAnaly m_StuExerParagraphAnaly)
        {
            try
            {
                // First throws when no row has this id, so an unknown id ends in the catch block
                // rather than returning false. Only StuExerId and ParagraphAnalyContent are copied
                // onto the tracked row.
                StuExerParagraphAnaly ExerParagraphAnaly = DBContext.StuExerParagraphAnaly.First(p => p.StuExerParagraphAnalyId == m_StuExerParagraphAnaly.StuExerParagraphAnalyId);
                ExerParagraphAnaly.StuExerId = m_StuExerParagraphAnaly.StuExerId;
                ExerParagraphAnaly.ParagraphAnalyContent = m_StuExerParagraphAnaly.ParagraphAnalyContent;

                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerParagraphAnaly", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文段落分析统计记录
        /// </summary>
        /// <param name="m_StuExerParagraphAnalyId">学生作文段落分析统计记录编号</param>
        /// <returns></returns>
        public bool DeleteStuExerParagraphAnaly(int m_StuExerParagraphAnalyId)
        {
            try
            {
                // The row is loaded first because DeleteObject needs a tracked entity. A missing
                // id throws from First, and the exception is logged and rethrown.
                StuExerParagraphAnaly m_StuExerParagraphAnaly = DBContext.StuExerParagraphAnaly.First(p => p.StuExerParagraphAnalyId == m_StuExerParagraphAnalyId);
                DBContext.DeleteObject(m_StuExerParagraphAnaly);
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerParagraphAnaly", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据作文编号查询所有学生作文段落分析统计记录
        /// </summary>
        /// <param name="m_StuExerId">作文编号</param>
        /// <returns></returns>
        public IQueryable<StuExerParagraphAnaly> GetAllStuExerParagraphAnalyById(int m_StuExerId)
        {
            try
            {
                // The query is deferred and runs only when the caller enumerates it, outside this
                // try block. Errors raised at that point are not logged here, and DBContext must
                // still be usable then.
                var query = from m in DBContext.StuExerParagraphAnaly
                            where m.StuExerId == m_StuExerId
                            select m;
                return query;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerParagraphAnaly", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据作文编号查询记录
        /// </summary>
        /// <param name="m_StuExerId">作文编号</param>
        /// <returns></returns>
        public StuExerParagraphAnaly GetStuExerParagraphAnalyById(int m_StuExerId)
        {
            try
            {
                var query = from m in DBContext.StuExerParagraphAnaly
                            where m.StuExerId == m_StuExerId
                            select m;

                // No ordering is given, so when an essay has several rows the database decides
                // which one comes back. An essay with no rows throws from First.
                return query.First();
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetStuExerParagraphAnalyById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文段落分析统计表记录
        /// </summary>
        /// <param name="m_TeachExerId">教学作文编号</param>
        /// <returns></returns>
        public bool DeleteStuExerParagraphAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Rows are filtered through the StuExer navigation on its TeachExerID, so rows for
                // every essay under that teaching essay are deleted in one SaveChanges. If nothing
                // matches, nothing is deleted and false is returned instead of an exception.
                List<StuExerParagraphAnaly> m_StuExerParagraphAnalyList = DBContext.StuExerParagraphAnaly.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();
                foreach (var m_StuExerParagraphAnaly in m_StuExerParagraphAnalyList)
                {
                    DBContext.DeleteObject(m_StuExerParagraphAnaly);
                }
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerParagraphAnaly_TeachExerId", className);
                throw ex;
            }
        }
    }
}
