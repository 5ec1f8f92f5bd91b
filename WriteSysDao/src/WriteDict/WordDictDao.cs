/*
 * Adds, edits, deletes and searches WordDict entries through one WriteSysEntities context per
 * instance, which is obtained from DBContextManager or supplied by the caller. Insert returns the
 * entry's WordDictID after SaveChanges, or 0 when nothing was saved. Update and delete return
 * whether SaveChanges wrote anything, and the single-entry lookups use First, which throws when
 * nothing matches. The other methods build IQueryable filters (exact, prefix, contains, category,
 * level or random order) and return them unrun, so the database runs them only when the caller
 * enumerates. Caught exceptions are logged through WriteSysLog with className and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;

using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class WordDictDao
    {
        /// <summary>
        /// Passed as the class argument to WriteSysLog.PrintLog in every catch block of this DAO.
        /// </summary>
        const string className = "WordDictDao";
        /// <summary>
        /// Shared by every method of the instance. Tracked entities loaded through it are what
        /// UpdateWordDict and DeleteWordDict change before calling SaveChanges.
        /// </summary>
        WriteSysEntities DBContext;
        public WordDictDao()
        {
            // Exceptions from DBContextManager.GetDBContext are discarded, so the instance is
            // still created and DBContext then stays null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            {
               
            }
        }

        /// <summary>
        /// 构造方法的形参过程
        /// </summary>
        /// <param name="mDBContext"></param>
        public WordDictDao(WriteSysEntities mDBContext)
        {
            // Callers that pass the same context to several DAOs share one change tracker, and any
            // SaveChanges on it writes all pending changes.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加一个代写词典词条
        /// </summary>
        /// <param name="m_WordDict"></param>
        /// <returns>如果添加成功，则返回添加的词条ID，否则返回0</returns>
        public int InsertWordDict(WordDict m_WordDict)
        {
            try
            {
                DBContext.AddToWordDict(m_WordDict);
                // SaveChanges returns how many entries were written, and a result below 1 is
                // reported as 0 rather than an id.
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return 0;
                }
                // WordDictID is read after SaveChanges has written the row, and Convert.ToInt32
                // turns it into the int that is returned.
                return Convert.ToInt32(m_WordDict.WordDictID);
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordDict", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改一个代写词典词条
        /// </summary>
        /// <param name="m_WordDict"></param>
        /// <returns></returns>
        public bool UpdateWordDict(WordDict m_WordDict)
        {
            try
            {
                // First throws when the id is missing, and the catch logs and rethrows. Only Word,
                // Meaning, CategoryID, Mem and PartOfSpeech are copied onto the tracked entry;
                // other fields keep their stored values.
                WordDict newWordDict = DBContext.WordDict.First(p => p.WordDictID == m_WordDict.WordDictID);
                newWordDict.Word = m_WordDict.Word;
                newWordDict.Meaning = m_WordDict.Meaning;
                newWordDict.CategoryID = m_WordDict.CategoryID;
                newWordDict.Mem = m_WordDict.Mem;
                newWordDict.PartOfSpeech = m_WordDict.PartOfSpeech;
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordDict", className);
                throw e;
            }
        }


        public WordDict SelectWordDictByWord(string wordKey)
        {
            WordDict _WordDict;
            try
            {
                // Only the key is trimmed, not the stored Word, whereas GetWordDictByWordEqual
                // trims the stored column and leaves the key as given.
                var query = from m in DBContext.WordDict
                            where m.Word.Equals(wordKey.Trim())
                            select m;
                // First throws when no entry matches, so this method never returns null.
                _WordDict = query.First();
                
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordDictByWord", className);
                throw e;
            }

            return _WordDict;
        }

        /// <summary>
        /// 删除一个代写词典词条
        /// </summary>
        /// <param name="m_WordDictId"></param>
        /// <returns></returns>
        public bool DeleteWordDict(int m_WordDictId)
        {
            try
            {
                // A missing id throws in First instead of giving a false result. DeleteObject then
                // marks the tracked entry for removal at SaveChanges.
                WordDict wordDict = DBContext.WordDict.First(p => p.WordDictID == m_WordDictId);
                DBContext.DeleteObject(wordDict);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordDict", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据ID查询代写词典词条
        /// </summary>
        /// <param name="m_WordDictId"></param>
        /// <returns></returns>
        public WordDict GetWordDictById(int m_WordDictId)
        {
            WordDict _WordDict;
            try
            {
                var query = from m in DBContext.WordDict
                            where m.WordDictID == m_WordDictId
                            select m;

                // First runs the query inside the try, so a missing id is logged under
                // "GetWordDictById" and rethrown.
                _WordDict = query.First();
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordDictById", className);
                throw e;
            }

            return _WordDict;
        }

        /// <summary>
        /// 代写词典词条的查询
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordDict> GetAllWordDict()
        {
            try
            {
                IQueryable<WordDict> result;
                result = from m in DBContext.WordDict
                         select m;
                // Count sends a query to the database at once, so a failing connection throws
                // inside this try. The returned query stays deferred and runs again when
                // enumerated.
                int wordDictCount = result.Count();
                return result;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordDict", className);
                throw e;
            }
        }
        /// <summary>
        /// 代写词典词条的查询，一般是用于疑惑单词的
        /// </summary>
        /// <param name="wordKey"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordDictByWord(string wordKey)
        {
            IQueryable<WordDict> result;
            try
            {
                //原汁原味的词库查询，而不是制作词典
                result = from m in DBContext.WordDict
                         where m.Word.StartsWith(wordKey)
                         select m;

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordDictByWord", className);
                throw e;
            }
        }

        /// <summary>
        /// 代写词典词条的查询，一般是全词匹配的
        /// </summary>
        /// <param name="wordKey"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordDictByWordEqual(string wordKey)
        {
            IQueryable<WordDict> result;
            try
            {
                // The stored word is trimmed before the comparison but the key is not. A key of "
                // cat" therefore does not match a stored "cat ", because " cat" is not equal to
                // "cat".
                result = from m in DBContext.WordDict
                         where m.Word.Trim() == wordKey
                         select m;

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordDictByWord", className);
                throw e;
            }
        }

        public IQueryable<WordDict> GetWordDictByWordEx(string wordKey)
        {
            IQueryable<WordDict> result;
            try
            {
                // An entry needs an exact Word match and at least one related Exends row. Entries
                // with no Exends rows are left out.
                result = from m in DBContext.WordDict
                         where m.Word.Equals(wordKey)&&m.Exends.Any()
                         select m;

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordDictByWord", className);
                throw e;
            }
        }
        /// <summary>
        /// 随机取出词典中的词
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetRandomDict(int count)
        {
            IQueryable<WordDict> result,temp;
            try
            {
                 // Sorting by a new Guid value and then taking count rows returns that many
                 // entries in shuffled order. A count of 0 gives an empty result, and a count
                 // larger than the table gives every row.
                 temp =  DBContext.WordDict.OrderBy(m=>Guid.NewGuid());    
                result = temp.Take(count);

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetRandomDict", className);
                throw e;
            }
        }
    
        /// <summary>
        /// 按包含的字和分类查询代写词典词条
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="wordLevelId"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetVocabularyByWordAndLevel(string keyWord, int wordLevelId)
        {
            IQueryable<WordDict> result;
            try
            {
                // Word may contain keyWord anywhere. The wordLevelId argument is compared with
                // CategoryID, not WordLevelID.
                result = from m in DBContext.WordDict
                         where m.Word.Contains(keyWord) && m.CategoryID == wordLevelId
                             select m;

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetVocabularyByWordAndLevel", className);
                throw e;
            }

        }

        /// <summary>
        /// 按字开头和分类查询
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetVocabularyByWordAndCategory(string keyWord, int categoryId)
        {
            IQueryable<WordDict> result;
            try
            {
                // Needs both a prefix match on Word and an exact CategoryID.
                result = from m in DBContext.WordDict
                         where m.Word.StartsWith(keyWord) && m.CategoryID == categoryId
                             select m;

                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetVocabularyByWordAndCategory", className);
                throw e;
            }

        }


        /// <summary>
        /// 获取开头keyword的10个词条
        /// </summary>
        /// <param name="keyWord"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordByStartWith(string keyWord)
        {

            IQueryable<WordDict> result;
            try
            {
                result = from m in DBContext.WordDict
                             where m.Word.StartsWith(keyWord)
                             select m;
                // Distinct comes before OrderBy and Take(10), so the result is the ten
                // alphabetically first distinct entries that start with keyWord, or fewer if fewer
                // match.
                result = result.Distinct<WordDict>().OrderBy(p => p.Word).Take(10);
                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordByStartWith", className);
                throw e;
            }

        }

        /// <summary>
        /// 获取开头包含某个字符，并且是指定的词库的词条
        /// </summary>
        /// <param name="keyWord"></param>
        /// <param name="categoryList"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetWordByStartWithByCategory(string keyWord,List<int?> categoryList)
        {

            IQueryable<WordDict> result;
            try
            {
                // categoryList.Contains(m.CategoryID) becomes a membership test in the query, so
                // an empty list matches no entries.
                result = from m in DBContext.WordDict
                         where m.Word.StartsWith(keyWord)&&categoryList.Contains(m.CategoryID)
                         select m;
                // Unlike GetWordByStartWith, there is no Take here, so every matching entry is
                // returned, sorted by Word.
                result = result.Distinct<WordDict>().OrderBy(p => p.Word);
                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordByStartWith", className);
                throw e;
            }

        }
        /// <summary>
        /// 按词级别获取词条
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public IQueryable<WordDict> GetAdvWords(int level)
        {

            IQueryable<WordDict> result;
            try
            {
                // Filters on WordLevelID, whereas the other category searches use CategoryID.
                result = from m in DBContext.WordDict
                         where m.WordLevelID == level
                         select m;
   
                return result;

            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAdvWords", className);
                throw e;
            }

        }
    }
}
