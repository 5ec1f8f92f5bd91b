/*
 * Stores and retrieves PatternSent records, the sentences linked to a pattern by SentPatternID,
 * through an Entity Framework object context. Inserts, updates and deletes each end in SaveChanges
 * and return true only when at least one entry was written. Single-row lookups use First, so a
 * missing id raises an exception instead of returning null. List methods return deferred
 * IQueryable values that callers can filter further, and the string search builds its filters step
 * by step on the same query. Each failure is logged under a method name and rethrown.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects.DataClasses;
namespace WriteSysDao.WriteSent
{
    public class PatternSentDao
    {
        const string className = "PatternSentDao";
        /// <summary>
        /// Shared by all methods; rows loaded here remain tracked, which the update path depends
        /// on.
        /// </summary>
        private WriteSysEntities DBContext;

        public PatternSentDao()
        {
            try
            {
                // If DBContextManager fails, the exception is dropped and DBContext is left null.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts a context from the caller so entities it already tracks can be used directly.
        /// </summary>
        public PatternSentDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 新增一条句型
        /// </summary>
        /// <param name="m_PatternSent">entity</param>
        /// <returns></returns>
        public bool InsertPatternSent(PatternSent m_PatternSent)
        {
            try
            {
                DBContext.AddToPatternSent(m_PatternSent);
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertPatternSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改一条句型
        /// </summary>
        /// <param name="m_PatternSent">entity</param>
        /// <returns></returns>
        public bool UpdatePatternSent(PatternSent m_PatternSent)
        {
            try
            {
                // Loads the tracked row with the same SentPatternSentID; the passed object is
                // never attached, and only its values are read.
                PatternSent Result = this.DBContext.PatternSent.First(p => p.SentPatternSentID == m_PatternSent.SentPatternSentID);
                // Only SentPatternID, Sent, Meaning and Mem are copied; the key and any other
                // columns keep their stored values.
                Result.SentPatternID = m_PatternSent.SentPatternID;
                Result.Sent = m_PatternSent.Sent;
                Result.Meaning = m_PatternSent.Meaning;
                Result.Mem = m_PatternSent.Mem;
                // Returns false if SaveChanges reports zero written entries.
                int res = this.DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdatePatternSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id删除一条句型
        /// </summary>
        /// <param name="m_SentPatternSentID">Model ID</param>
        /// <returns></returns>
        public bool DeletePatternSent(int m_SentPatternSentID)
        {
            try
            {
                // An unknown id makes First throw, so deleting a missing sentence raises an
                // exception rather than returning false.
                PatternSent Result = this.DBContext.PatternSent.First(p => p.SentPatternSentID == m_SentPatternSentID);
                this.DBContext.DeleteObject(Result);
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeletePatternSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id获取模型
        /// </summary>
        /// <param name="m_SentPatternSentID">Model ID</param>
        /// <returns></returns>
        public PatternSent GetPatternSentById(int m_SentPatternSentID)
        {
            try
            {
                IQueryable<PatternSent> iResult = from m in DBContext.PatternSent
                                                             where m.SentPatternSentID == m_SentPatternSentID
                                                             select m;
                // First executes the query and returns the first match; with no match it throws.
                PatternSent doResult = iResult.First();
                return doResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPatternSentById", className);
                throw ex;
            }
        }

        public IQueryable<PatternSent> GetAllPatternSent()
        {
            try
            {
                // Deferred: nothing is read until the caller enumerates the result, and errors at
                // that point are not caught here.
                IQueryable<PatternSent> iResult = (from m in DBContext.PatternSent
                                                   select m);
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllPatternSent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取模型列表根据模型ID
        /// </summary>
        /// <param name="m_SentPatternID">Model ID</param>
        /// <returns></returns>
        public IQueryable<PatternSent> GetPatternSentBySpId(int m_SentPatternID)
        {
            try
            {
                // An m_SentPatternID of 7 gives every sentence whose SentPatternID is 7, or an
                // empty sequence if none exist.
                IQueryable<PatternSent> iResult = from m in DBContext.PatternSent
                                                             where m.SentPatternID == m_SentPatternID
                                                             select m;
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPatternSentBySpId", className);
                throw ex;
            }
        }

        /// <summary>
        /// （模型+模型释义）置空查询
        /// </summary>
        /// <param name="modelContent">模型</param>
        /// <param name="modelMeaning">模型释义</param>
        /// <returns></returns>
        public IQueryable<PatternSent> GetPatternSentByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                // Starts from every sentence and narrows that same query; the filters become SQL
                // conditions when the result is enumerated.
                IQueryable<PatternSent> iResult = null;
                iResult = (from m in DBContext.PatternSent
                           select m);
                // A null or empty argument skips a filter. Both filters are ANDed, so ("go", "")
                // matches sentences containing "go" with any meaning.
                if (!string.IsNullOrEmpty(modelContent))
                {
                    // In a LINQ to Entities query, Contains is translated into a SQL LIKE
                    // substring match.
                    iResult = iResult.Where(myResult => myResult.Sent.Contains(modelContent));
                }
                if (!string.IsNullOrEmpty(modelMeaning))
                {
                    iResult = iResult.Where(myResult => myResult.Meaning.Contains(modelMeaning));
                }
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllPatternSent", className);
                throw ex;
            }

        }
    }
}
