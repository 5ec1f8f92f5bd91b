/*
 * Reads and writes StuExerSentPattern rows through an Entity Framework object context kept in one
 * field, which comes from DBContextManager or is passed in by the caller. Every write stages its
 * change on that context and then calls SaveChanges, turning the count of written entries into a
 * bool. Because that call writes everything pending on the context, changes staged elsewhere on a
 * shared context are saved and counted at the same time. Each method logs a failure under its own
 * label with the class name and then rethrows it, so callers still see the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.ExerAnalysis
{
    public class StuExerSentPatternDao
    {
        private const string className="StuExerSentPatternDao";

        /// <summary>
        /// Shared by every method; passing one context to several DAO objects makes them all write
        /// through the same SaveChanges.
        /// </summary>
        private WriteSysEntities DBContext = null;

        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public StuExerSentPatternDao()
        {
            // If obtaining the context throws, the exception is dropped and DBContext stays null;
            // each method then fails on its first use of it and goes through its log-and-rethrow
            // path.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">实体类数据表对象</param>
        public StuExerSentPatternDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #endregion

        #region 插入StuExerSentPattern表对象

        /// <summary>
        /// 插入1个StuExerSentPattern表对象
        /// </summary>
        /// <param name="m_StuExerSentPattern">要插入的StuExerSentPattern对象</param>
        /// <returns>值为true,表示插入成功；值为false,表示插入失败</returns>
        public bool InsertStuExerSentPattern(StuExerSentPattern m_StuExerSentPattern)
        {
            try
            {
               
                
                // The entity is only staged as added here; nothing reaches the database until
                // SaveChanges on the next line.
                DBContext.AddToStuExerSentPattern(m_StuExerSentPattern);
                int n = DBContext.SaveChanges();
                // SaveChanges returns the number of state entries it wrote, so 0 gives false; an
                // insert the database rejects throws instead and ends in the catch below.
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExerSentPattern", className);
                throw e;
            }
        }
        #endregion

        #region 更新StuExerSentPattern表对象
        /// <summary>
        /// 更新1个StuExerSentPattern表对象
        /// </summary>
        /// <param name="m_StuExerSentPattern">要更新的StuExerSentPattern对象</param>
        /// <returns>值为true,表示更新成功；值为false,表示更新失败</returns>
        public bool UpdateStuExerSentPattern(StuExerSentPattern m_StuExerSentPattern)
        {
            try
            {
                // First throws InvalidOperationException when no row has this id, so a missing row
                // is logged and rethrown rather than returning false.
                StuExerSentPattern mStuExerSentPattern = DBContext.StuExerSentPattern.First(p => p.StuExerSentPatternId == m_StuExerSentPattern.StuExerSentPatternId);
                // Only StuExerId and SentPatternContent are copied onto the tracked entity; any
                // other property of the passed object is ignored.
                mStuExerSentPattern.StuExerId = m_StuExerSentPattern.StuExerId;
                mStuExerSentPattern.SentPatternContent = m_StuExerSentPattern.SentPatternContent;
                
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStuExerSentPattern", className);
                throw e;
            }
        }
        #endregion

        #region 删除StuExerSentPattern表对象

        /// <summary>
        /// 根据StuExerSentPatternId删除1个StuExerSentPattern表对象
        /// </summary>
        /// <param name="m_StuExerSentPatternId">要删除记录的StuExerSentPatternId</param>
        /// <returns>值为true,表示删除成功；值为false,表示删除失败</returns>
        public bool DeleteStuExerSentPattern(int m_StuExerSentPatternId)
        {
            try
            {
                // The row is loaded first because DeleteObject can only mark an entity the context
                // tracks; an unknown id makes First throw instead of returning false.
                StuExerSentPattern m_StuExerSentPattern = DBContext.StuExerSentPattern.First(p => p.StuExerSentPatternId == m_StuExerSentPatternId);
                DBContext.DeleteObject(m_StuExerSentPattern);
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerSentPattern", className);
                throw e;
            }
        }

        #endregion

        #region 查找所有StuExerSentPattern表对象
 
        /// <summary>
        /// 查找所有的StuExerSentPattern表对象。
        /// </summary>
        /// <param name="m_StuExerId">一套作业里面的主观题的ID</param>
        /// <returns>值为“对象列表”,表示查询获得的StuExerSentPattern表对象列表</returns>
        public IQueryable<StuExerSentPattern> GetAllStuExerSentPatternById(int m_StuExerId)
        {
            try
            {
                // The query is deferred: it is built here but runs only when the caller enumerates
                // it, so database errors at that point happen outside this try block and are not
                // logged here, and the context must still be usable then.
                IQueryable<StuExerSentPattern> m_StuExerSentPattern = DBContext.StuExerSentPattern.Where(m => m.StuExerId == m_StuExerId);
                return m_StuExerSentPattern;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExerSentPattern", className);
                throw e;
            }
        }
        #endregion

        #region 根据StuExerId查找对象类表对象
        /// <summary>
        /// 根据StuExerId检索1个StuExerSentPattern表对象
        /// </summary>
        /// <param name="m_StuExerId">用于检索的细节类别key</param>
        /// <returns> 值为“返回结果”,表示查询获得的StuExerSentPattern表对象</returns>
        public StuExerSentPattern GetStuExerSentPatternById(int m_StuExerId)
        {
            try
            {
                // Filters on StuExerId, not on the row's own id, so several rows may match; with
                // no ordering, which one First returns is left to the database, and no match
                // throws.
                IQueryable<StuExerSentPattern> m_StuExerSentPattern = DBContext.StuExerSentPattern.Where(m => m.StuExerId == m_StuExerId);
                return m_StuExerSentPattern.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerSentPatternById", className);
                throw e;
            }
        }
        #endregion

        #region 删除StuExerSentPattern表对象

        /// <summary>
        /// 根据m_TeachExerId删除0个或多个StuExerSentPattern表对象
        /// </summary>
        /// <param name="m_TeachExerId">要删除记录的m_TeachExerId</param>
        /// <returns>值为true,表示删除成功；值为false,表示删除失败</returns>
        public bool DeleteStuExerSentPattern_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Follows the StuExer navigation to filter on its TeachExerID, then ToList loads
                // every matching row so each can be marked deleted.
                List<StuExerSentPattern> m_StuExerSentPatternList = (from p in DBContext.StuExerSentPattern
                                                                         where p.StuExer.TeachExerID == m_TeachExerId
                                                                         select p).ToList();

                foreach (StuExerSentPattern m_StuExerSentPattern in m_StuExerSentPatternList)
                {
                    DBContext.DeleteObject(m_StuExerSentPattern);
                }
                // All marked rows are written in one SaveChanges call; when nothing matched and
                // nothing else is pending, n is 0 and the method returns false although there was
                // nothing to delete.
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerSentPattern_TeachExerId", className);
                throw e;
            }
        }

        #endregion
    }
}
