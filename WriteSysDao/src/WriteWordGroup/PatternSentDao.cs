/*
 * Provides insert, update, delete and query access to PatternSent rows over one Entity Framework
 * context held in DBContext. Write methods change tracked entities and call SaveChanges right
 * away, reporting true when at least one entry was written, while single-row lookups use First and
 * so throw when nothing matches. The list methods return IQueryable without running it, so the
 * caller can add filters or paging. Such a query runs only when enumerated, which needs the
 * context to still be open. Any exception caught is logged through WriteSysLog with className and
 * rethrown.
 */
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System;
using WriteSysUtil;

namespace WriteSysDao.WriteWordGroup
{
    /// <summary>
    /// PatternSentDao
    /// </summary>
    public class PatternSentDao
    {

        #region 属性变量声明
        /// <summary>
        /// 获取DB context对象
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        private const string className = "PatternSentDao";

        #endregion

        #region 构造方法
        public PatternSentDao()
        {
            try
            {
                // A failure here is discarded and leaves DBContext null; the first method call
                // then throws and is logged.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }

        public PatternSentDao(WriteSysEntities mDBContext)
        {
            // Sharing a context with the caller lets entities loaded elsewhere on it be updated or
            // deleted here.
            DBContext = mDBContext;
        }
        #endregion

        #region 写入PatternSent
        /// <summary>
        /// 写入PatternSent
        /// </summary>
        public bool InsertPatternSent(PatternSent m_PatternSent)
        {
            try
            {
                DBContext.AddToPatternSent(m_PatternSent);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertPatternSent", className);
                throw e;
            }
        }

        #endregion

        #region 修改PatternSent
        /// <summary>
        /// 修改PatternSent
        /// </summary>
        public bool UpdatePatternSent(PatternSent m_PatternSent)
        {
            try
            {

                // Loads the stored row by SentPatternSentID; the object passed in is only read for
                // its values and is never attached to the context.
                var query = DBContext.PatternSent.
                    First(p => p.SentPatternSentID == m_PatternSent.SentPatternSentID);//ID

                // Only these four fields are copied; other properties of the argument are ignored
                // and SentPatternSentID itself is never changed.
                query.SentPatternID = m_PatternSent.SentPatternID;
                query.Sent = m_PatternSent.Sent;
                query.Meaning = m_PatternSent.Meaning;
                query.Mem = m_PatternSent.Mem;

                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdatePatternSent", className);
                throw e;
            }
        }

        #endregion

        #region 删除PatternSent
        /// <summary>
        /// 删除PatternSent
        /// </summary>
        public bool DeletePatternSent(int m_SentPatternSentID)
        {
            try
            {
                // Throws when no row has this id, so a missing id surfaces as a logged exception,
                // not as false.
                var query = DBContext.PatternSent.
                First(p => p.SentPatternSentID == m_SentPatternSentID);
                DBContext.DeleteObject(query);
                int difference = DBContext.SaveChanges();
                if (difference >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeletePatternSent", className);
                throw e;
            }
        }

        #endregion

        #region 根据ID查找PatternSent
        /// <summary>
        /// 根据ID查找PatternSent
        /// </summary>
        public PatternSent GetPatternSentById(int m_SentPatternSentID)
        {
            try
            {
                IQueryable<PatternSent> Pattern = from m in DBContext.PatternSent
                                                  where m.SentPatternSentID == m_SentPatternSentID
                                                  select m;
                // With no match First throws InvalidOperationException, which is logged and
                // rethrown.
                return Pattern.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetPatternSentById", className);
                throw e;
            }
        }
        #endregion

        #region 获得所有PatternSent
        /// <summary>
        /// 获得所有PatternSent
        /// </summary>
        public IQueryable<PatternSent> GetAllPatternSent()
        {
            try
            {
                IQueryable<PatternSent> Pattern = from m in DBContext.PatternSent
                                                     select m;
                // The query is not executed here, so this try block only covers building it;
                // database errors appear later where the caller enumerates and are not logged by
                // this class.
                return Pattern;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllPatternSent", className);
                throw e;
            }
        }
        #endregion

        #region 根据母句模板ID获得PatternSent
        /// <summary>
        /// 根据母句模板ID获得PatternSent
        /// </summary>
        public IQueryable<PatternSent> GetPatternSentBySpId(int m_SentPatternID)
        {
            try
            {
                // Returns every sentence linked to the given SentPatternID; no match yields an
                // empty result, not an exception.
                IQueryable<PatternSent> Pattern = from m in DBContext.PatternSent
                                                     where m.SentPatternID == m_SentPatternID
                                                     select m;
                return Pattern;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetPatternSentBySpId", className);
                throw e;
            }
        }
        #endregion

        #region 根据字符串匹配项获得PatternSent
        /// <summary>
        /// 根据字符串匹配项获得PatternSent
        /// </summary>
        public IQueryable<PatternSent> GetPatternSentByStringCondition(string modelContent,string modelMeaning)
        {
            try
            {
                IQueryable<PatternSent> Pattern = null;

                // Starts from all rows and narrows step by step, so each condition added below is
                // combined with AND into one database query.
                Pattern = from m in DBContext.PatternSent
                      select m;

                // A null or empty argument skips this filter.
                if (!string.IsNullOrEmpty(modelContent))
                {
                    // Substring match on Sent; modelContent "go" with an empty modelMeaning
                    // returns every row whose Sent contains "go", and with both set a row must
                    // satisfy both.
                    Pattern = Pattern.Where(myResult => myResult.Sent.Contains(modelContent));
                }

                if (!string.IsNullOrEmpty(modelMeaning))
                {
                    Pattern = Pattern.Where(myResult => myResult.Meaning.Contains(modelMeaning));
                }
            
                return Pattern;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllPatternSent", className);
                throw e;
            }
        }
        #endregion
    }
}
