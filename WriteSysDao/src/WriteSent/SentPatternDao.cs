/*
 * Provides insert, update, delete and query operations for SentPattern rows through an Entity
 * Framework object context held in one field. Each instance either obtains its context from
 * DBContextManager or receives one from the caller, and every method works on that same context.
 * Write methods report success by whether SaveChanges wrote at least one entry. Each method that
 * catches an exception logs it under a method name and rethrows it. Query methods return deferred
 * IQueryable results that run against the context only when enumerated.
 */
using System;
using System.Data.Objects;
using System.Linq;
using WriteSysEntity;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager; 
using WriteSysUtil;
namespace WriteSysDao.WriteSent
{
   public class SentPatternDao
    {
        #region 初始化
        private const string className = "SentPatternDao";
        /// <summary>
        /// Shared by all methods; the query results returned by this class stay bound to it, so it
        /// must remain usable until those results are enumerated.
        /// </summary>
        private WriteSysEntities DBContext;
        public SentPatternDao()
        {
            try{
                this.DBContext = DBContextManager.GetDBContext();}
            catch (Exception ex)
            {
               ;
            }
        }
         /// <summary>
         /// Lets callers share one context across several DAOs so that their tracked changes are
         /// saved together.
         /// </summary>
         public SentPatternDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
         #endregion

        #region 插入

         /// <summary>
         /// 添加句式
         /// </summary>
         /// <param name="m_SentPattern"></param>
         /// <returns></returns>
         public bool InsertSentPattern(SentPattern m_SentPattern)
         {
             try
             {
                 // Only stages the new entity in the context; nothing reaches the database until
                 // SaveChanges on the next line.
                 this.DBContext.AddToSentPattern(m_SentPattern);
                 // SaveChanges returns the number of state entries written, and zero is mapped to
                 // false below. Any other pending changes in the shared context are saved here
                 // too.
                 int count = this.DBContext.SaveChanges();
                 if (count < 1)
                 {
                     return false;
                 }
                 return true;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "InsertSentPattern", className);
                 throw ex;
             }
         }
        #endregion

        #region 更新
         /// <summary>
         /// 修改句式
         /// </summary>
         /// <param name="m_SentPattern"></param>
         /// <returns></returns>
         public bool UpdateSentPattern(SentPattern m_SentPattern)
         {
             try
             {
                 // First throws when no row has this ID, so an unknown ID ends in the catch block
                 // and is rethrown rather than returning false.
                 var SentPattern = this.DBContext.SentPattern.First(p => p.SentPatternID == m_SentPattern.SentPatternID);
                 // Only these five fields are copied; SentPatternID and any other columns of the
                 // stored row keep their current values.
                 SentPattern.SentPatternCategoryID = m_SentPattern.SentPatternCategoryID;
                 SentPattern.SentPatternContent = m_SentPattern.SentPatternContent;
                 SentPattern.Meaning = m_SentPattern.Meaning;
                 SentPattern.Mem = m_SentPattern.Mem;
                 SentPattern.IsHighScore = m_SentPattern.IsHighScore;
                 int count = this.DBContext.SaveChanges();
                 if (count < 1)
                 {
                     return false;
                 }
                 return true;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "UpdateSentPattern", className);
                 throw ex;
             }
         }
        #endregion

        #region 删除
         /// <summary>
         /// 删除句式
         /// </summary>
         /// <param name="m_SentPatternId"></param>
         /// <returns></returns>
         public bool DeleteSentPattern(int m_SentPatternId)
         {
             try
             {
                 // As in the update, a missing ID throws from First instead of returning false.
                 var SentPattern = this.DBContext.SentPattern.First(p => p.SentPatternID == m_SentPatternId);
                 // Marks the tracked entity for deletion; the row is removed only when SaveChanges
                 // runs.
                 this.DBContext.DeleteObject(SentPattern);
                 int count = this.DBContext.SaveChanges();
                 if (count < 1)
                 {
                     return false;
                 }
                 return true;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "DeleteSentPattern", className);
                 throw ex;
             }
         }
        #endregion

        #region 查询
         /// <summary>
         /// 根据Id获取句式
         /// </summary>
         /// <param name="m_SentPatternId"></param>
         /// <returns></returns>
         public SentPattern GetSentPatternById(int m_SentPatternId)
         {
             IQueryable<SentPattern> mResultSentPattern;
             SentPattern mSentPattern;
             try
             {
                 mResultSentPattern = from m in this.DBContext.SentPattern
                                    where m.SentPatternID == m_SentPatternId
                                    select m;
                 // First executes the query immediately, so a missing ID throws here and is logged
                 // and rethrown; the method never returns null.
                 mSentPattern = mResultSentPattern.First();
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetSentPatternById", className);
                 throw ex;
             }
             return mSentPattern;
         }
         /// <summary>
         /// 获取所有句式
         /// </summary>
         /// <returns></returns>
         public IQueryable<SentPattern> GetAllSentPattern()
         {
             try
             {
                 IQueryable<SentPattern> mResultSentPattern;
                 // The query is not executed here, so database errors surface when the caller
                 // enumerates it, outside this try block.
                 mResultSentPattern = from m in this.DBContext.SentPattern select m;
                 return mResultSentPattern;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetAllSentPattern", className);
                 throw ex;
             }
         }
         /// <summary>
         /// 根据句式分类获得模式
         /// </summary>
         /// <param name="m_SentPatternCategoryID"></param>
         /// <returns></returns>
         public IQueryable<SentPattern> GetSentPatternByScId(int m_SentPatternCategoryID)
         {
             IQueryable<SentPattern> mResultSentPattern;
             try
             {
                 mResultSentPattern = from m in this.DBContext.SentPattern
                                      where m.SentPatternCategoryID == m_SentPatternCategoryID
                                      select m;
                // Deferred like GetAllSentPattern: the category ID is captured now, but the filter
                // runs only when the result is enumerated.
                return mResultSentPattern;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetSentPatternByScId", className);
                 throw ex;
             }
         }
         /// <summary>
         /// 根据模式文字查询
         /// </summary>
         /// <param name="modelContent"></param>
         /// <param name="modelMeaning"></param>
         /// <returns></returns>
         public IQueryable<SentPattern> GetSentPatternByStringCondition(string modelContent,string modelMeaning)
         {
             IQueryable<SentPattern> mResultSentPattern;
             try
             {
                 mResultSentPattern = null;
                 // Starts from all rows; each non-empty argument narrows the query with another
                 // Where, so both filters apply together. For example, modelContent "ab" and
                 // modelMeaning "" keep only rows whose content contains "ab", whatever their
                 // meaning.
                 mResultSentPattern=from m in DBContext.SentPattern
                                    select m;

                 // A null or empty argument skips this filter.
                 if (!string.IsNullOrEmpty(modelContent))
                 {
                     mResultSentPattern = mResultSentPattern.Where(myResult => myResult.SentPatternContent.Contains(modelContent));

                 }
                 if (!string.IsNullOrEmpty(modelMeaning))
                 {
                     // Appended to the query above, so with both arguments given a row must
                     // contain both substrings.
                     mResultSentPattern = mResultSentPattern.Where(myResult => myResult.Meaning.Contains(modelMeaning));
                 }
                 return mResultSentPattern;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetAllSentPattern", className);
                 throw ex;
             }
         }
        #endregion 
    }
}
