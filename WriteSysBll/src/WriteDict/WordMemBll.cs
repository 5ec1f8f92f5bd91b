/*
 * Handles memorised word records through WordMemDao: adding, updating and removing entries,
 * listing all entries or one user's, filtering by user and dictionary, and drawing a given number
 * of random entries. Every method builds a WordMemDao on this object's context and returns its
 * result. Error handling splits in two. Insert, update, delete by id, fetch by id, fetch all and
 * the whole-table random draw log the message and return false or null. Delete by user and
 * dictionary and the three per-user queries log and then rethrow, so their callers must catch.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteDict;


namespace WriteSysBll.WriteDict
{
    public class WordMemBll
    {
        private const string className = "WordMemBll";
        /// <summary>
        /// Shared by each WordMemDao built here. It is null when the default constructor's lookup
        /// fails.
        /// </summary>
        private WriteSysEntities DBContext;

        public WordMemBll()
        {
            try
            {
                // A failure here is swallowed, so a WordMemBll can exist without a context.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public WordMemBll(WriteSysEntities mDBContext)
        {
            // Takes the caller's context unchanged, allowing several objects to work on one
            // context.
            DBContext = mDBContext;
        }

        public bool InsertWordMem(WordMem m_WordMem)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                return mWordMemDao.InsertWordMem(m_WordMem);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "InsertWordMem", className);
                return false;
            }
        }
        public bool UpdateWordMem(WordMem m_WordMem)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                return mWordMemDao.UpdateWordMem(m_WordMem);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "UpdateWordMem", className);
                return false;
            }
        }
        public bool DeleteWordMem(int m_WordMemId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                // Deletes one record by its own id and reports failure as false.
                // DeleteWordMemByCondition instead deletes by user and dictionary pair and
                // rethrows on failure.
                return mWordMemDao.DeleteWordMem(m_WordMemId);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "DeleteWordMem", className);
                return false;
            }
        }

        /// <summary>
        /// 根据用户和词典删除记忆单词
        /// </summary>
        public bool DeleteWordMemByCondition(int sysUserId, int wordDictId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                return mWordMemDao.DeleteWordMemByCondition(sysUserId,wordDictId);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "DeleteWordMemByCondition", className);
                // Rethrown after logging, so the caller sees the exception instead of a false
                // result.
                throw er;
            }
        }
        public WordMem GetWordMemById(int m_WordMemId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                // Null is returned both for an exception and for whatever null the DAO gives back.
                return mWordMemDao.GetWordMemById(m_WordMemId);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetWordMemById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有记忆单词表
        /// </summary>
        public IQueryable<WordMem> GetAllWordMem()
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                // Covers every user's entries. For one user's list, use GetWordMemByUser.
                return mWordMemDao.GetAllWordMem();
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetAllWordMem", className);
                return null;
            }
        }
        /// <summary>
        /// 随机从单词表中取出几条数据
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public IQueryable<WordMem> GetRandomDict(int count)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                // The random choice, and what happens when count exceeds the stored rows, are
                // handled by the DAO. This method only forwards count, and the draw spans the
                // whole table rather than one user's entries.
                return mWordMemDao.GetRandomDict(count);
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetRandomDict", className);
                return null;
            }
        }

        /// <summary>
        /// 获取某一用户的记忆单词表
        /// </summary>
        public IQueryable<WordMem> GetWordMemByUser(int sysUserId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                IQueryable<WordMem> list = mWordMemDao.GetWordMemByUser(sysUserId);
                return list;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetWordMemByUser", className);
                // Rethrows instead of returning null, unlike GetAllWordMem, so a null result here
                // can come only from the DAO.
                throw er;
            }
        }

        /// <summary>
        /// 从某一用户的单词表中获取随机随机从单词表中取出几条数据即记忆单词
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public IQueryable<WordMem> GetRandomWordMem(int count, int sysUserId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                // Like GetRandomDict but limited to the entries of sysUserId. Note the argument
                // order: count comes first, then the user id.
                IQueryable<WordMem> list = mWordMemDao.GetRandomWordMem(count, sysUserId);
                return list;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetRandomWordMem", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据条件查询单词表
        /// </summary>
        /// <param name="sysUserId"></param>
        /// <param name="wordDictId"></param>
        /// <returns></returns>
        public IQueryable<WordMem> GetWordMemByCondition(int sysUserId, int wordDictId)
        {
            try
            {
                WordMemDao mWordMemDao = new WordMemDao(DBContext);
                IQueryable<WordMem> list = mWordMemDao.GetWordMemByCondition(sysUserId, wordDictId);
                return list;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetWordMemByCondition", className);
                // Logged and rethrown, so failures reach the caller as exceptions.
                throw er;
            }
        }
    }
}
