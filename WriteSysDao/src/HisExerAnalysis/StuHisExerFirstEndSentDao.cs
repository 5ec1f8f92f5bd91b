/*
 * Adds, lists and removes StuHisExerFirstEndSent rows through one Entity Framework ObjectContext
 * held in DBContext. Writes are staged on that context and committed by SaveChanges, and the count
 * of written entries becomes the returned bool. Rows can be removed by history exercise id, or by
 * teaching exercise id through the StuHistoryExer navigation property. Every exception is logged
 * with the method and class name and then rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerFirstEndSentDao
    {
        private const string className = "StuHisExerFirstEndSentDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public StuHisExerFirstEndSentDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        /// <summary>
        ///[解释：参数预留给协作使用] 构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文对象</param>
        public StuHisExerFirstEndSentDao(WriteSysEntities mDBContext)
        {
            // Uses the given context as it is, so entities staged through other objects on the
            // same context are saved along with this object's calls.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 初步预测解析目录添加对象
        /// </summary>
        /// <param name="m_StuHisExerFirstEndSent">给定的历史练习对象</param>
        /// <returns>布尔值</returns>
        public bool InsertStuHisExerFirstEndSent(StuHisExerFirstEndSent m_StuHisExerFirstEndSent)
        {
            try
            {
                DBContext.AddToStuHisExerFirstEndSent(m_StuHisExerFirstEndSent);
                // SaveChanges returns the number of entries it wrote, e.g. 1 for a lone new row,
                // so only a save that writes nothing makes this return false.
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerFirstEndSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// Removes every record with this StuHisExerId, as GetStuHisExerFirstEndSentById can
        /// return several. It throws when there is none.
        /// </summary>
        public bool DeleteStuHisExerFirstEndSent(int m_StuHisExerId)
        {
            try
            {
                StuHisExerFirstEndSent m_StuHisExerFirstEndSent = this.DBContext.StuHisExerFirstEndSent.First(p => p.StuHisExerId == m_StuHisExerId);
                // ToList loads all matches first; with three rows for this id, each one is marked
                // for deletion, SaveChanges below returns 3 and the method returns true.
                foreach (StuHisExerFirstEndSent item in this.DBContext.StuHisExerFirstEndSent.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    DBContext.DeleteObject(item);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerFirstEndSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过学生历史练习Id获取对应的首尾句记录
        /// </summary>
        /// <param name="m_StuHistoryExerId">学生历史练习Id</param>
        /// <returns>首尾句记录列表</returns>
        public IQueryable<StuHisExerFirstEndSent> GetStuHisExerFirstEndSentById(int m_StuHistoryExerId)
        {
            try
            {
                // The query is built here but not run; errors while reading it appear when the
                // caller enumerates it, outside this try, so they are not logged here.
                var qstuhisanalyses = DBContext.StuHisExerFirstEndSent.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                return qstuhisanalyses;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerFirstEndSentById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过题目Id删除分析记录
        /// </summary>
        /// <param name="m_TeachExerId">题目Id</param>
        /// <returns>布尔值</returns>
        public bool DeleteStuHisExerFirstEndSent_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches on the TeachExerID of the parent StuHistoryExer; ToList loads every
                // matching row before any is marked for deletion.
                var results = DBContext.StuHisExerFirstEndSent.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuHisExerFirstEndSent she in results)
                {
                    DBContext.DeleteObject(she);
                }
                // If no row matched, nothing is marked, so with no other pending changes
                // SaveChanges returns 0 and the method returns false rather than throwing.
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerFirstEndSent_TeachExerId", className);
                throw ex;
            }
        }
    }
}
