/*
 * Adds, bulk-deletes and queries StuHisExerSentPattern rows, using either a context from
 * DBContextManager or one passed in by the caller. Rows are added one at a time and deleted in
 * bulk either by StuHisExerId or by the TeachExerID of the linked StuHistoryExer. They are read
 * back as a deferred query filtered by StuHisExerId. Each write commits at once with SaveChanges
 * and returns true only when at least one entry was written, so a bulk delete that matches nothing
 * returns false. Exceptions raised inside each method are logged under className and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerSentPatternDao
    {
        private const string className = "StuHisExerSentPatternDao";

        private WriteSysEntities DBContext;
        /// <summary>
        /// Takes its context from DBContextManager.GetDBContext rather than from the caller.
        /// </summary>
        public StuHisExerSentPatternDao()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Because SaveChanges commits every pending change on a shared context, a write here also
        /// saves changes other callers left pending on it, and resultFlag counts those entries too.
        /// </summary>
        public StuHisExerSentPatternDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 增

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="m_StuHisExerSentPattern"></param>
        /// <returns></returns>
        public bool InsertStuHisExerSentPattern(StuHisExerSentPattern m_StuHisExerSentPattern)
        {
            try
            {
                // Marks the row as added; SaveChanges commits it and its count decides the result.
                DBContext.AddToStuHisExerSentPattern(m_StuHisExerSentPattern);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerSentPattern", className);
                throw ex;
            }
        }
        #endregion

        #region 修改
        
        #endregion

        #region 删除

        /// <summary>
        /// 对学生历史数据的深入分析的学生语法填空题,根据学生答题历史记录进行删除,
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerSentPattern(int m_StuHisExerId)
        {
            try
            {
                // ToList loads and tracks every matching row, since DeleteObject needs each entity
                // loaded into the context.
                List<StuHisExerSentPattern> tempStuHisExerSentPattern
                    = DBContext.StuHisExerSentPattern.Where(p => p.StuHisExerId == m_StuHisExerId).ToList();

                foreach (StuHisExerSentPattern temp in tempStuHisExerSentPattern)
                {
                    DBContext.DeleteObject(temp);
                }
                // One SaveChanges commits all deletions; e.g. three matched rows give resultFlag 3
                // and true, no match gives 0 and false.
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentPattern", className);
                throw ex;
            }
          
        }
        #endregion

        #region 查
        /// <summary>
        /// 根据学生历史答题记录的主键查询句式分析结果
        /// </summary>
        /// <param name="m_StuHistoryExerId">学生历史答题记录的主键</param>
        /// <returns></returns>
        public IQueryable<StuHisExerSentPattern> GetStuHisExerSentPatternById(int m_StuHistoryExerId)
        {
            try
            {
                // Deferred query over StuHisExerId; it runs when the caller enumerates it, so its
                // database errors surface there, not in this catch.
                IQueryable<StuHisExerSentPattern> iq
                    = from m in DBContext.StuHisExerSentPattern
                      where m.StuHisExerId == m_StuHistoryExerId
                      select m;
                return iq;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerSentPatternById", className);
                throw ex;
            }

        }
        #endregion


        /// <summary>
        /// 删除某次考试所有学生解析语法的值
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerSentPattern_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The filter goes through the StuHistoryExer navigation, so it matches every row
                // whose parent history record has this TeachExerID, whichever record that is.
                List<StuHisExerSentPattern> stus = DBContext.StuHisExerSentPattern.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuHisExerSentPattern temp in stus)
                {
                    DBContext.DeleteObject(temp);
                }
                // Returns 0 when nothing matched, which this method reports as false.
                int resultFlag = DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentPattern_TeachExerId", className);
                throw ex;
            }

        }
    }
}
