/*
 * Provides insert, update, delete and lookup for WordNearAntonymLib rows through an Entity
 * Framework object context. The context is either taken from DBContextManager or supplied by the
 * caller. Write methods report true when SaveChanges writes at least one row. Failures are logged
 * with the method name and rethrown, and query methods return a single entity or a deferred
 * IQueryable.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteSentMark
{
    public class WordNearAntonymLibDao
    {
        private const string className = "WordNearAntonymLibDao";
        WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager throws, DBContext remains null and every later call fails on it.
        /// </summary>
        public WordNearAntonymLibDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sharing one context with other DAOs means a SaveChanges here also commits their pending
        /// changes.
        /// </summary>
        public WordNearAntonymLibDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 数据插入、编辑和删除
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public bool InsertWordNearAntonymLib(WordNearAntonymLib m_WordNearAntonymLib)
        {
            try
            {
                // Queues the object for insertion; it reaches the database only at SaveChanges.
                DBContext.AddToWordNearAntonymLib(m_WordNearAntonymLib);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordNearAntonymLib", className);
                throw e;
            }
        }

        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateWordNearAntonymLib(WordNearAntonymLib m_WordNearAntonymLib)
        {
            try
            {
            
                // Commits whatever the context already tracks as changed. The edits must therefore
                // already have been made on an entity tracked by this same context, for example
                // one loaded with GetWordNearAntonymLibById and then modified. The result is false
                // when no change was pending.
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordNearAntonymLib", className);
                throw e;
            }
        }


        /// <summary>
        /// 删除指定ID的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteWordNearAntonymLib(int m_WordNearAntonymLibId)
        {
            try
            {
                // First throws if the id is missing, so a missing row surfaces as a rethrown
                // exception, not a false result.
                var query = DBContext.WordNearAntonymLib.First(p=>p.WordNearAntonymLibId == m_WordNearAntonymLibId);
                // DeleteObject only marks the entity as deleted; the row is removed by the
                // SaveChanges that follows.
                DBContext.DeleteObject(query);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordNearAntonymLib", className);
                throw e;
            }
        }

        #endregion

        #region 数据查询

        /// <summary>
        /// 获取指定ID数据
        /// </summary>
        /// <returns></returns>
        public WordNearAntonymLib GetWordNearAntonymLibById(int m_WordNearAntonymLibId)
        {
            try
            {
                IQueryable<WordNearAntonymLib> query = DBContext.WordNearAntonymLib.Where(m => m.WordNearAntonymLibId == m_WordNearAntonymLibId);
                // Executes immediately; an unknown id throws rather than returning null.
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordNearAntonymLibById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordNearAntonymLib> GetAllWordNearAntonymLib()
        {
            try
            {
                var query = from m in DBContext.WordNearAntonymLib select m;
                // Returns an unexecuted query, so callers can add filters that run in the
                // database. Errors during their enumeration are not logged here.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordNearAntonymLib", className);
                throw e;
            }
        }
        #endregion
    }
}
