/*
 * Stores, removes and queries StuHisExerTheProverb rows through an Entity Framework object context
 * kept in one field, taken from DBContextManager or supplied by the caller. Writes stage a change
 * on the context and turn the SaveChanges count into a bool. Reads either return a deferred query
 * or run a count at once. Failures are logged with the method label and class name, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerTheProverbDao
    {
        private const string className = "StuHisExerTheProverbDao";

        private WriteSysEntities DBContext = null;

        #region 构造函数

        /// <summary>
        /// 无参构造函数。
        /// </summary>
        public StuHisExerTheProverbDao()
        {
            try
            {
                // If this throws, the exception is discarded and DBContext stays null, so every
                // later call fails on first use and is logged and rethrown there.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">实体类数据表对象</param>
        public StuHisExerTheProverbDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #endregion

        #region 插入StuHisExerTheProverb表对象

        /// <summary>
        /// 插入1个StuHisExerTheProverb表对象
        /// </summary>
        /// <param name="m_StuHisExerTheProverb">要插入的StuHisExerTheProverb对象</param>
        /// <returns>值为true,表示插入成功；值为false,表示插入失败</returns>
        public bool InsertStuHisExerTheProverb(StuHisExerTheProverb m_StuHisExerTheProverb)
        {
            try
            {
                // Adding only stages the entity; the insert happens in SaveChanges, whose count
                // covers every change pending on this context, not just this row.
                DBContext.AddToStuHisExerTheProverb(m_StuHisExerTheProverb);
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerTheProverb", className);
                throw e;
            }
        }

        #endregion

        #region 删除StuHisExerTheProverb表对象

        /// <summary>
        /// 根据StuHisExerId删除1个StuHisExerTheProverb表对象
        /// </summary>
        /// <param name="m_StuHisExerId">要删除记录的StuHisExerId</param>
        /// <returns>值为true,表示删除成功；值为false,表示删除失败</returns>
        public bool DeleteStuHisExerTheProverbId(int m_StuHisExerId)
        {
            try
            {
                // Matches on StuHisExerId, which several rows may share; only the first row found
                // is deleted, and no match makes First throw instead of returning false.
                StuHisExerTheProverb m_StuHisExerTheProverb = DBContext.StuHisExerTheProverb.First(p => p.StuHisExerId == m_StuHisExerId);
                DBContext.DeleteObject(m_StuHisExerTheProverb);
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerTheProverbId", className);
                throw e;
            }
        }

        #endregion


        #region 根据ID查找StuHisExerTheProverb表对象

        /// <summary>
        /// 根据ID检索StuHisExerTheProverb表对象
        /// </summary>
        /// <param name="m_StuHistoryExerId">用于检索的key</param>
        /// <returns> 值为“返回结果”,表示查询获得的StuHisExerTheProverb表对象</returns>
        public IQueryable<StuHisExerTheProverb> GetStuHisExerTheProverbById(int m_StuHistoryExerId)
        {
            try
            {
                // Returns a query, not results: it runs when the caller enumerates it, after this
                // try block has exited, so errors raised then are not logged here.
                IQueryable<StuHisExerTheProverb> m_StuHisExerTheProverb = DBContext.StuHisExerTheProverb.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                return m_StuHisExerTheProverb;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerTheProverbById", className);
                throw e;
            }
        }

        #endregion

        #region 根据ID查找熟语数

        /// <summary>
        /// 根据ID检索熟语个数
        /// </summary>
        /// <param name="StuHisExerId">用于检索的key</param>
        /// <returns> 查询获得的熟语个数</returns>
        public int GetHisProverbCount(int StuHisExerId)
        {
            try
            {
               // Unlike the query above, Count executes at once, so the database round trip and
               // any error it raises happen inside this try block; an id with no rows gives 0.
               var proverbGroups = from m in DBContext.StuHisExerTheProverb
                                where m.StuHisExerId == StuHisExerId
                                select m;
                int m_StuHisExerTheProverbCount = proverbGroups.Count();
                return m_StuHisExerTheProverbCount;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetHisProverbCount", className);
                throw e;
            }
        }

        #endregion

        #region 删除StuHisExerTheProverb表对象

        /// <summary>
        /// 根据m_TeachExerId删除0个或多个StuHisExerTheProverb表对象
        /// </summary>
        /// <param name="m_TeachExerId">要删除记录的m_TeachExerId</param>
        /// <returns>值为true,表示删除成功；值为false,表示删除失败</returns>
        public bool DeleteStuHisExerTheProverb_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Filters through the StuHistoryExer navigation on its TeachExerID and loads every
                // match into memory before marking each one as deleted.
                List<StuHisExerTheProverb> m_StuHisExerTheProverbList = (from p in DBContext.StuHisExerTheProverb
                                                       where p.StuHistoryExer.TeachExerID == m_TeachExerId
                                                       select p).ToList();
               
                foreach (StuHisExerTheProverb m_StuHisExerTheProverb in m_StuHisExerTheProverbList)
                {
                    DBContext.DeleteObject(m_StuHisExerTheProverb);
                }
                // One SaveChanges writes all the deletions; an empty match list leaves n at 0, so
                // the method returns false when there was nothing to remove.
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerTheProverb_TeachExerId", className);
                throw e;
            }
        }

        #endregion
    }
}
