/*
 * Business layer for the WordDict dictionary table: every public method builds a WordDictDao over
 * the instance's DBContext, forwards its arguments unchanged and returns the DAO's result. An
 * exception is logged by message with a method label and the class name. The method then returns a
 * neutral value: 0 for the insert, false for update and delete, null for lookups and queries.
 * Query methods return IQueryable, so filtering, paging and enumeration happen in the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.WriteDict;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 词典管理--业务层
    /// </summary>
    public class WordDictBll
    {
        #region Header

        private const string className = "WordDictBll";
        /// <summary>
        /// Set once by a constructor, and every DAO created by this instance receives this same
        /// context.
        /// </summary>
        private WriteSysEntities DBContext;  
        
        public WordDictBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// Accepts a context from the caller, so dictionary work can share one context with other
        /// BLL objects built on the same instance.
        /// </summary>
        public WordDictBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }        
         

        #endregion

        #region WordDict 词典管理--业务层
        /// <summary>
        /// 创建词典数据
        /// </summary>
        /// <param name="m_WordDict"></param>
        /// <returns></returns>
        public int InsertWordDict(WordDict m_WordDict)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // Insert returns an int from the DAO rather than a bool, and the value is passed
                // through untouched.
                return mWordDictDao.InsertWordDict(m_WordDict);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordDict", className);
                // 0 is the failure value here, so a 0 returned by the DAO itself looks the same to
                // the caller as an exception.
                return 0;
            }
        }
        /// <summary>
        /// 更新词典内容
        /// </summary>
        /// <param name="m_WordDict"></param>
        /// <returns></returns>
        public bool UpdateWordDict(WordDict m_WordDict)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // False from update covers both a DAO refusal and a caught exception, and only
                // ex.Message reaches the log, not the stack trace.
                return mWordDictDao.UpdateWordDict(m_WordDict);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordDict", className);
                return false;
            }
        }
        /// <summary>
        /// 删除词典
        /// </summary>
        /// <param name="m_WordDictId"></param>
        /// <returns></returns>
        public bool DeleteWordDict(int m_WordDictId)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // The id goes to the DAO unchanged, and no check for zero or negative ids is made
                // at this layer.
                return mWordDictDao.DeleteWordDict(m_WordDictId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordDict", className);
                return false;
            }
        }
        /// <summary>
        /// 根据WordDictId;
        /// </summary>
        /// <param name="m_WordDictId"></param>
        /// <returns></returns>
        public WordDict GetWordDictById(int m_WordDictId)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // A null result can come from this method's catch or from the DAO, so callers need
                // a null check either way.
                return mWordDictDao.GetWordDictById(m_WordDictId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordDictById", className);
                return null;
            }
        }

        public WordDict SelectWordByWord(string keyWord)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // Returns one WordDict through the DAO's SelectWordDictByWord, while the
                // GetWordDictByWord methods below return queries over possibly many rows.
                return mWordDictDao.SelectWordDictByWord(keyWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "SelectWordByWord", className);
                return null;
            }
        }

        /// <summary>
        /// 获得所有的词典
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordDict> GetAllWordDict()
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // The query for all entries is handed back without being enumerated here, so any
                // exception raised only when the caller enumerates it falls outside this try
                // block.
                return mWordDictDao.GetAllWordDict();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordDict", className);
                return null;
            }
        }
        public IQueryable<WordDict> GetWordDictByWord(string wordKey)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // GetWordDictByWord, GetWordDictByWordEqual and GetWordDictByWordEx each pass
                // wordKey to the DAO method of the same name, and how each one matches the key is
                // decided in the DAO.
                return mWordDictDao.GetWordDictByWord(wordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordDictByWord", className);
                return null;
            }
        }
        public IQueryable<WordDict> GetWordDictByWordEqual(string wordKey)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                return mWordDictDao.GetWordDictByWordEqual(wordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordDictByWord", className);
                return null;
            }
        }
        public IQueryable<WordDict> GetWordDictByWordEx(string wordKey)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                return mWordDictDao.GetWordDictByWordEx(wordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordDictByWordEx", className);
                return null;
            }
        }

        public IQueryable<WordDict> GetRandomDict(int count)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // count is forwarded without a range check, so zero or negative values reach the
                // DAO as given.
                return mWordDictDao.GetRandomDict(count);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRandomDict", className);
                return null;
            }
        }

        public IQueryable<WordDict> GetVocabularyByWordAndLevel(string keyWord, int wordLevelId)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // keyWord and wordLevelId are passed in that order to the DAO's level lookup.
                return mWordDictDao.GetVocabularyByWordAndLevel(keyWord, wordLevelId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetVocabularyByWordAndLevel", className);
                return null;
            }
        }


        public IQueryable<WordDict> GetVocabularyByWordAndCategory(string keyWord, int wordLevelId)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // The second argument keeps the name wordLevelId but goes to
                // GetVocabularyByWordAndCategory, the category variant of the lookup above.
                return mWordDictDao.GetVocabularyByWordAndCategory(keyWord, wordLevelId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetVocabularyByWordAndCategory", className);
                return null;
            }
        }
        /// <summary>
        /// 按拼写查询单词，点击直接查看
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordByStartWith(string keyWord)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // Start-of-word lookup over the whole dictionary; the variant below also passes a
                // category list.
                return mWordDictDao.GetWordByStartWith(keyWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordByStartWith", className);
                return null;
            }
        }


        /// <summary>
        /// 按拼写查询单词，点击直接查看
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordByStartWithByCategory(string keyWord, List<int?> categoryList)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // categoryList holds nullable ids and goes to the DAO as given, so how a null or
                // empty list is treated is left to the DAO.
                return mWordDictDao.GetWordByStartWithByCategory(keyWord, categoryList);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordByStartWithByCategory", className);
                return null;
            }
        }

        /// <summary>
        /// 查询高考4，6，4特殊的句型
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetAdvWords(int level)
        {
            try
            {
                WordDictDao mWordDictDao = new WordDictDao(DBContext);
                // level is forwarded unchanged, and which rows it selects is decided by the DAO's
                // GetAdvWords.
                return mWordDictDao.GetAdvWords(level);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordByStartWith", className);
                return null;
            }
        }
        #endregion
    }

}
