/*
 * Provides create, read, update and delete operations on word level rows through an Entity
 * Framework context. Each instance holds one context, either fetched from DBContextManager or
 * supplied by the caller, and every method works through it. Entities returned by one call
 * therefore stay tracked and can be changed and saved by a later call on the same context. Writes
 * call SaveChanges at once and report success as at least one written entry. Reads return either a
 * loaded entity or a deferred query. Each failure caught inside a method is logged with its full
 * exception text and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class WordLevelDao
    {
        /// <summary>
        /// Class name passed to WriteSysLog so that log entries show where they came from.
        /// </summary>
        private const string className = "WordLevelDao";
        //取得数据库上下文
        private WriteSysEntities DBContext;
        /// <summary>
        /// If GetDBContext throws, the exception is dropped and DBContext stays null, so every
        /// later method fails on first use, and that failure is logged and rethrown.
        /// </summary>
        public WordLevelDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Passing in a context lets several DAOs share it, so their pending changes are tracked
        /// together and written by whichever SaveChanges runs next.
        /// </summary>
        public WordLevelDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 插入单词级别
        /// </summary>
        /// <returns>成功返回true；失败返回false</returns>
        public bool InsertWordLevel(WordLevel wordLevel)
        {
            try
            {
                // AddObject only marks the entity as Added; nothing reaches the database until
                // SaveChanges, which writes every pending change in the context, not just this
                // one.
                DBContext.WordLevel.AddObject(wordLevel);
                int result = DBContext.SaveChanges();
                // SaveChanges returns the number of entries it wrote, so zero means nothing was
                // stored.
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "InsertWordLevel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新单词级别
        /// </summary>
        /// <param name="wordLevel">单词级别实体</param>
        /// <returns>返回是否成功执行</returns>
        public bool UpdateWordLevel(WordLevel wordLevel)
        {
            try
            {
                // First throws InvalidOperationException when no row has this ID, so a missing
                // level ends in a logged exception rather than a false result.
                WordLevel originalSupply = DBContext.WordLevel.First(op => op.WordLevelID == wordLevel.WordLevelID);
                // Only the name is copied across; every other property of the passed entity is
                // ignored.
                originalSupply.WordLevelName = wordLevel.WordLevelName;
                int count = DBContext.SaveChanges();
                return count > 0;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateWordLevel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除单词级别
        /// </summary>
        /// <param name="wordLevelId">单词级别id</param>
        /// <returns>是否成功</returns>
        public bool DeleteWordLevel(int wordLevelId)
        {
            try
            {
                // Deletion needs the tracked entity, so it is loaded first; an unknown ID throws
                // here before anything is marked for deletion.
                WordLevel originalSupply = DBContext.WordLevel.First(op => op.WordLevelID == wordLevelId);
                DBContext.WordLevel.DeleteObject(originalSupply);
                int count = DBContext.SaveChanges();
                return count > 0;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteWordLevel", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据单词级别Id取得单词级别
        /// </summary>
        /// <param name="wordLevelId">单词级别Id</param>
        /// <returns>将单词级别组成单词级别实体返回</returns>
        public WordLevel GetWordLevelById(int wordLevelId)
        {
            try
            {
                var originalSupply = from cSet in DBContext.WordLevel
                                     where cSet.WordLevelID == wordLevelId
                                     select cSet;
                // First executes the query; no match throws instead of returning null.
                return originalSupply.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetWordLevelById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据单词级别名称取得单词级别
        /// </summary>
        /// <param name="wordLevelName">单词级别名称</param>
        /// <returns>将单词级别组成单词级别实体返回</returns>
        public IQueryable<WordLevel> GetWordLevelByWordLevelName(string wordLevelName)
        {
            try
            {
                // Exact-match filter returned as a deferred query, which runs only when the caller
                // enumerates it, outside this try block, so database errors at that point are not
                // logged here.
                var originalWordLevel = from cSet in DBContext.WordLevel
                                        where cSet.WordLevelName == wordLevelName
                                        select cSet;
                return originalWordLevel;
            }

            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetWordLevelByWordLevelName", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据单词级别名称模糊取得单词级别
        /// </summary>
        /// <param name="wordLevelName">单词级别名称</param>
        /// <returns>将单词级别组成单词级别实体返回</returns>
        public IQueryable<WordLevel> GetVagueWordLevelByWordLevelName(string wordLevelName)
        {
            try
            {
                // In LINQ to Entities, Contains becomes a substring match in the database, so any
                // level whose name holds the search text anywhere is returned.
                var originalWordLevel = from cSet in DBContext.WordLevel
                                        where cSet.WordLevelName.Contains(wordLevelName)
                                        select cSet;
                return originalWordLevel;
            }

            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetVagueByWordLevelName", className);
                throw ex;
            }
        }

        /// <summary>
        ///列出所有的单词级别
        /// </summary>
        /// <returns>单词级别组成的集合</returns>
        public IQueryable<WordLevel> GetAllWordLevel()
        {
            try
            {
                // Unfiltered and deferred; the query stays bound to DBContext and cannot be
                // enumerated once that context is disposed.
                var result = from cSet in DBContext.WordLevel
                             select cSet;

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllWordLevel", className);
                throw ex;
            }
        }
    }
}
