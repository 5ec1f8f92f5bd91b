/*
 * Manages word level records of the word dictionary through WordLevelDao: insert, update, delete,
 * fetch by id, fetch by name and fetch all. Each call builds a WordLevelDao on the context this
 * object holds and returns the DAO's answer unchanged. On an exception it logs ex.ToString(),
 * which carries the exception type and stack trace rather than the message alone, and returns
 * false or null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteDict;

namespace WriteSysBll.WriteDict
{
    public class WordLevelBll
    {
        private const string className = "WordLevelBll";
        /// <summary>
        /// Context for every WordLevelDao created here. It is null if the default constructor could
        /// not obtain one.
        /// </summary>
        private WriteSysEntities DBContext;

        public WordLevelBll()
        {
            // An exception while fetching the context is ignored, leaving DBContext null rather
            // than failing construction.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public WordLevelBll(WriteSysEntities mDBContext)
        {
            // Lets the caller supply the context, so this object works on the same context as
            // other objects built with it.
            DBContext = mDBContext;
        }


        /// <summary>
        /// 插入词库等级
        /// </summary>
        /// <param name="wordLevel">词库等级</param>
        /// <returns></returns>
        public bool InsertWordLevel(WordLevel wordLevel)
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // The DAO's boolean is passed straight back. False can therefore mean either that
                // the DAO reported failure or, through the catch, that it threw.
                bool msg = wordLeveldao.InsertWordLevel(wordLevel);
                return msg;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "InsertWordLevel", className);
                return false;
            }
        }

        /// <summary>
        /// 修改词库等级
        /// </summary>
        /// <param name="wordLevel">词库等级</param>
        /// <returns></returns>
        public bool UpdateWordLevel(WordLevel wordLevel)
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // Same pattern as insert: the DAO's flag is returned, and false from the catch
                // means an exception was logged.
                bool msg = wordLeveldao.UpdateWordLevel(wordLevel);
                return msg;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateWordLevel", className);
                return false;
            }
        }

        /// <summary>
        /// 删除词库等级
        /// </summary>
        /// <param name="wordLevelId">词库等级id</param>
        /// <returns></returns>
        public bool DeleteWordLevel(int wordLevelId)
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // Deletes by id only. What happens when no record has that id is decided in the
                // DAO.
                bool msg = wordLeveldao.DeleteWordLevel(wordLevelId);
                return msg;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteWordLevel", className);
                return false;
            }
        }


        /// <summary>
        /// 根据ID查询词库等级
        /// </summary>
        /// <param name="wordLevelId">词库等级ID</param>
        /// <returns></returns>
        public WordLevel GetWordLevelById(int wordLevelId)
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // Any null from the DAO is returned as is, and the catch also returns null, so a
                // caller sees the same value for both cases.
                WordLevel wordLevel = wordLeveldao.GetWordLevelById(wordLevelId);
                return wordLevel;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetWordLevelById", className);
                return null;
            }

        }

        /// <summary>
        /// 根据词库等级名查询词库等级
        /// </summary>
        /// <param name="wordLevelName"></param>
        /// <returns></returns>
        public IQueryable<WordLevel> GetWordLevelByWordLevelName(string wordLevelName)
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // Returns a query rather than a single entity. If it is deferred, errors raised
                // while the caller enumerates it are not caught here.
                IQueryable<WordLevel> wordLevelList = wordLeveldao.GetWordLevelByWordLevelName(wordLevelName);
                return wordLevelList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetWordLevelByWordLevelName", className);
                return null;
            }

        }


        /// <summary>
        ///  查询全部词库等级
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordLevel> GetAllWordLevel()
        {
            try
            {
                WordLevelDao wordLeveldao = new WordLevelDao(DBContext);
                // Same as the name lookup: the query goes back to the caller, and null means the
                // DAO call itself threw.
                IQueryable<WordLevel> wordLevelList = wordLeveldao.GetAllWordLevel();
                return wordLevelList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllWordLevel", className);
                return null;
            }

        }
    }
}
