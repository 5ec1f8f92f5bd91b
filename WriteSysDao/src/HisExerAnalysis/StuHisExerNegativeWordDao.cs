/*
 * Reads, counts, inserts and deletes StuHisExerNegativeWord rows through one WriteSysEntities
 * context held by each instance. Rows are keyed by the historical exercise record id StuHisExerId.
 * One delete reaches them instead by the teaching exercise id, through the related StuHistoryExer
 * record. Every write commits at once with SaveChanges and turns the returned count into a bool.
 * On any exception each method logs the message with its own method name and className, then
 * rethrows it to the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerNegativeWordDao
    {
        #region 基础数据
        /// <summary>
        /// Passed to every log call so that entries can be traced back to this class.
        /// </summary>
        private const string className = "StuHisExerNegativeWordDao";
        private WriteSysEntities DBContext;
        #endregion
        #region 构造函数
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public StuHisExerNegativeWordDao()
        {
            try
            {
                // If getting the context throws, the exception is swallowed and DBContext stays
                // null. Every later call on this instance then throws a NullReferenceException
                // inside its own try, where it is logged and rethrown.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
                //数据库上下文获取失败
            }
        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="mDBContext">实体对象</param>
        public StuHisExerNegativeWordDao(WriteSysEntities mDBContext)
        {
            // With a context shared by the caller, SaveChanges here also commits any changes that
            // other users of that context have left pending.
            this.DBContext = mDBContext;
        }
        #endregion
        #region 添加
        /// <summary>
        /// 功能：添加记录
        /// </summary>
        /// <param name="m_StuHisExerNegativeWord">StuHisExerNegativeWord实体对象</param>
        /// <returns>是否添加成功并返回添加状态</returns>
        public bool InsertStuHisExerNegativeWord(StuHisExerNegativeWord m_StuHisExerNegativeWord)
        {
            try
            {
                // AddTo only marks the entity as Added in the context. Nothing reaches the
                // database until SaveChanges runs.
                this.DBContext.AddToStuHisExerNegativeWord(m_StuHisExerNegativeWord);
                int x = this.DBContext.SaveChanges();
                // SaveChanges returns the number of entries written, so one inserted row gives 1
                // and the method returns true. A database failure arrives as an exception, not as
                // false.
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerNegativeWord", className);
                throw ex;
            }
        }
        #endregion
        #region 删除
        /// <summary>
        /// 功能：删除记录
        /// </summary>
        /// <param name="m_StuHisExerId">m_StuHisExerId</param>
        /// <returns>是否删除成功并返回删除状态</returns>
        public bool DeleteStuHisExerNegativeWord(int m_StuHisExerId)
        {
            try
            {
                // First throws when no row matches, so a missing id ends in the log-and-rethrow
                // path rather than a false return. If several rows share the exercise id, all of
                // them are removed.
                this.DBContext.StuHisExerNegativeWord.First(p => p.StuHisExerId == m_StuHisExerId);
                // ToList loads every matching row before any delete, so the set is not being read
                // while it changes. For example, three rows with the id give three DeleteObject
                // calls, SaveChanges returns 3, and the method returns true.
                foreach (var StuHisExerNegativeWord in this.DBContext.StuHisExerNegativeWord.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    this.DBContext.DeleteObject(StuHisExerNegativeWord);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerNegativeWord", className);
                throw ex;
            }
        }
        #endregion
        #region 按历史学习算子记录ID获取对象
        /// <summary>
        /// 按历史学习算子记录ID获取对象
        /// </summary>
        /// <param name="m_StuHistoryExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerNegativeWord> GetStuHisExerNegativeWordById(int m_StuHistoryExerId)
        {
            try { 
                // The query is deferred: nothing runs here, so a database error surfaces when the
                // caller enumerates the result, outside this catch.
                IQueryable<StuHisExerNegativeWord> StuHisExerNegativeWord = DBContext.StuHisExerNegativeWord.Where(
                    m => m.StuHisExerId == m_StuHistoryExerId
                    );
                return StuHisExerNegativeWord;
            } catch (Exception ex) {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetStuHisExerNegativeWordById", className);
                throw ex;
            }
        }
        #endregion
        #region 根据历史课堂练习记录统计的错误或者低效算子数
        /// <summary>
        /// 按历史课堂练习ID统计的错误或者低效算子数
        /// </summary>
        /// <param name="HisStuExerId">历史课堂练习ID</param>
        /// <returns></returns>
        public int GetHisDemproCount(int HisStuExerId)
        {
            
            try
            {
                IQueryable<StuHisExerNegativeWord> linq = DBContext.StuHisExerNegativeWord.Where(m => m.StuHisExerId == HisStuExerId);
                // Count runs immediately as a database COUNT, so its errors are caught here. An id
                // with no rows gives 0.
                int count = linq.Count();
                return count;
            }
            catch (Exception ex)
            {
                // 记录错误
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetHisDemproCount", className);
                throw ex;
            }

        }
        #endregion
        #region 根据课堂练习ID删除统计数据
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="m_TeachExerId">课堂练习ID</param>
        /// <returns>是否删除成功并返回删除状态</returns>
        public bool DeleteStuHisExerNegativeWord_TeachExerId(int m_TeachExerId)
        {            
            try
            {
                // Filters through the related exercise's TeachExerID, which the provider
                // translates into a join. ToList runs the query before any row is deleted.
                var StuHisExerNegativeWordList = DBContext.StuHisExerNegativeWord.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach(var StuHisExerNegativeWord in StuHisExerNegativeWordList){
                    this.DBContext.DeleteObject(StuHisExerNegativeWord);
                }
                int x = this.DBContext.SaveChanges();
                // Unlike DeleteStuHisExerNegativeWord, a missing match does not throw here. The
                // list is empty, SaveChanges returns 0, and the method returns false.
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerNegativeWord_TeachExerId", className);
                throw ex;
            }
        }
        #endregion
    }
}
