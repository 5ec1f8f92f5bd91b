/*
 * Manages the coordinate-conjunction statistics rows of historical student essays, using one
 * Entity Framework context taken from DBContextManager or supplied by the caller. Inserts and
 * deletes stage their change and save immediately, returning true when SaveChanges writes at least
 * one entry, and they log and rethrow errors. Lookups filter on StuHisExerId. The count method
 * reads each row's content, takes the number before the first hyphen and adds those numbers up.
 * Deletion by teaching essay reaches rows through the StuHistoryExer navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    /// <summary>
    /// 历史作文并列连词统计表数据库操作类
    /// </summary>
    public class HisExerCoordinateConjunctionDao
    {
        private const string className = "HisExerCoordinateConjunctionDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        public HisExerCoordinateConjunctionDao()
        {
            // A failure here is swallowed and DBContext is left null, so every later call ends in
            // its catch block.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Sharing one context lets SaveChanges here also persist changes staged by other DAOs on
        /// the same instance.
        /// </summary>
        public HisExerCoordinateConjunctionDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入作文并列连词统计表记录
        /// </summary>
        /// <param name="m_StuHisExerCoorConjunction">历史作文并列连词统计记录数据传输类</param>
        /// <returns></returns>
        public bool InsertStuHisExerCoorConjunction(StuHisExerCoorConjunction m_StuHisExerCoorConjunction)
        {
            try
            {
                // The entity is tracked as added. SaveChanges then inserts it, together with any
                // other pending changes on the context.
                DBContext.AddToStuHisExerCoorConjunction(m_StuHisExerCoorConjunction);
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerCoorConjunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除作文并列连词统计表记录
        /// </summary>
        /// <param name="m_StuHisExerId">历史作文编号</param>
        /// <returns></returns>
        public bool DeleteStuHisExerCoorConjunction(int m_StuHisExerId)
        {
            try
            {
                // First throws InvalidOperationException when the essay has no record, so deleting
                // a missing id raises rather than returning false; every matching row is
                // removed.
                StuHisExerCoorConjunction m_StuHisExerCoorConjunction = DBContext.StuHisExerCoorConjunction.First(p => p.StuHisExerId == m_StuHisExerId);
                // Every row for the essay is materialised with ToList, so the query has finished
                // reading before any row is marked deleted.
                foreach (StuHisExerCoorConjunction item in DBContext.StuHisExerCoorConjunction.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    DBContext.DeleteObject(item);
                // Because First has already proved that a row exists, the normal result is true.
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerCoorConjunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据历史作文编号GetStuHisExerCoorConjunctionById
        /// </summary>
        /// <param name="m_StuHistoryExerId">历史作文编号</param>
        /// <returns></returns>
        public IQueryable<StuHisExerCoorConjunction> GetStuHisExerCoorConjunctionById(int m_StuHistoryExerId)
        {
            try
            {
                // Deferred: the SQL runs when the caller enumerates the query, so errors raised
                // then bypass the logging below.
                var query = from m in DBContext.StuHisExerCoorConjunction
                            where m.StuHisExerId == m_StuHistoryExerId
                            select m;
                return query;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerCoorConjunctionById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作文编号获取并列连词统计个数
        /// </summary>
        /// <param name="StuHisExerId"></param>
        /// <returns></returns>
        public int GetHisCoorConjunctionCount(int StuHisExerId)
        {
            try
            {
                List<string> m_CountAry = new List<string>();
                int m_CountNumber = 0;

                var query = from m in DBContext.StuHisExerCoorConjunction
                            where m.StuHisExerId == StuHisExerId
                            select m;

                // Count() issues its own query, and the foreach then runs the select again, so the
                // rows are read in two round trips.
                if (query.Count() > 0)
                {
                    foreach (StuHisExerCoorConjunction m_StuHisExerCoorConjunction in query)
                    {
                        // A null CoorConjunctionContent throws here, and the method returns 0.
                        m_CountAry.Add(m_StuHisExerCoorConjunction.CoorConjunctionContent.Trim());
                    }
                }

                foreach (string m_Item in m_CountAry)
                {
                    // Only the part before the first hyphen is used. For example, contents "3-x"
                    // and "2-y" give 3 + 2 = 5. An empty or non-numeric first part makes
                    // Convert.ToInt32 throw.
                    string[] m_ItemSub = m_Item.Split(new char[] { '-' });
                    m_CountNumber += Convert.ToInt32(m_ItemSub[0]);
                }

                return m_CountNumber;
            }
            catch (System.Exception)
            {
                // Any error returns 0 without logging. This includes a null context, bad content
                // and overflow. A partial sum is dropped, so 0 cannot tell an essay with no rows
                // from a failed count.
                return 0;
            }
        }

        /// <summary>
        /// 删除作文并列连词统计表记录
        /// </summary>
        /// <param name="m_TeachExerId">教学作文编号</param>
        /// <returns></returns>
        public bool DeleteStuHisExerCoorConjunction_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The filter follows the StuHistoryExer navigation to its TeachExerID, so rows of
                // every historical essay under that teaching essay are removed together.
                List<StuHisExerCoorConjunction> m_StuHisExerCoorConjunctionList = DBContext.StuHisExerCoorConjunction.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (var m_StuHisExerCoorConjunction in m_StuHisExerCoorConjunctionList)
                {
                    DBContext.DeleteObject(m_StuHisExerCoorConjunction);
                }
                // When no rows match, SaveChanges writes nothing and the method returns false
                // rather than throwing.
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerCoorConjunction_TeachExerId", className);
                throw ex;
            }
        }
    }
}
