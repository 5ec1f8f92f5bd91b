/*
 * Inserts, updates, deletes, fetches and searches WordConjunction entities through one object
 * context held in a field. Write methods stage a change on that context and report success by
 * whether SaveChanges affected at least one entry. Lookups by id materialize a single entity,
 * while the list and search methods return queries that run only when the caller enumerates them.
 * Every method logs an exception under its own tag before rethrowing it.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class WordConjunctionDao
    {
        const string className = "WordConjunctionDao";
        WriteSysEntities DBContext;

        public WordConjunctionDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Lets a caller supply the context, so this DAO reads and saves through the same context
        /// as other code holding it.
        /// </summary>
        public WordConjunctionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 本方法用来写入一个WordConjunction
        /// </summary>
        /// <param name="m_WordConjunction">词条对象</param>
        /// <returns>是否成功</returns>
        public bool InsertWordConjunction(WordConjunction m_WordConjunction)
        {
            try
            {
                // Staging only marks the entity for insertion. Nothing reaches the database until
                // SaveChanges, which also writes any other pending changes on this context and
                // counts them in SaveSign.
                DBContext.AddToWordConjunction(m_WordConjunction);
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordConjunction", className);
                throw ex;
            }
        }
        /// <summary>
        /// 本方法用来更新一个WordConjunction
        /// </summary>
        /// <param name="m_WordConjunction">词条对象</param>
        /// <returns>是否成功</returns>
        public bool UpdateWordConjunction(WordConjunction m_WordConjunction)
        {
            try
            {
                // The stored row is fetched and tracked, and only its word and type id are copied
                // from the argument. First throws if no row has that ConjunctionId, and the
                // exception is logged and rethrown.
                WordConjunction oldWordConjunction = DBContext.WordConjunction.First(p => p.ConjunctionId == m_WordConjunction.ConjunctionId);
                oldWordConjunction.ConjunctionWord = m_WordConjunction.ConjunctionWord;
                oldWordConjunction.ConjunctionTypeId = m_WordConjunction.ConjunctionTypeId;
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordConjunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来删除一个WordConjunction
        /// </summary>
        /// <param name="m_WordConjunctionId">词条Id</param>
        /// <returns>是否成功</returns> 
        public bool DeleteWordConjunction(int m_WordConjunctionId)
        {
            try
            {
                // The entity is loaded so the context tracks it. DeleteObject only marks it
                // deleted, and the row is removed when SaveChanges runs.
                WordConjunction oldWordConjunction = DBContext.WordConjunction.Where(p => p.ConjunctionId == m_WordConjunctionId).FirstOrDefault();
                DBContext.DeleteObject(oldWordConjunction);
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordConjunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来用ID查询词条对象
        /// </summary>
        /// <param name="m_WordConjunctionId">词条Id</param>
        /// <returns>词条对象</returns>  
        public WordConjunction GetWordConjunctionById(int m_WordConjunctionId)
        {
            try
            {
                var m_Word = from m in DBContext.WordConjunction
                             where m.ConjunctionId == m_WordConjunctionId
                             select m;
                // First executes the query. With no match it throws, and the exception is logged
                // and rethrown instead of yielding null.
                return m_Word.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来获取所有词条
        /// </summary>
        /// <returns>词条对象集合</returns>         
        public IQueryable<WordConjunction> GetAllWordConjunction()
        {
            try
            {
                // Returned unexecuted: the SELECT runs each time the caller enumerates the result,
                // against this same context.
                var m_WordConjunctionResult = from m in DBContext.WordConjunction
                                  select m;
                return m_WordConjunctionResult;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordConjunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来根据词语搜索WordConjunction
        /// </summary>
        /// <param name="wordKey">词条</param>
        /// <returns>词条对象集合</returns>
        public IQueryable<WordConjunction> GetWordConjunctionByWord(string wordKey)
        {
            try
            {
                IQueryable<WordConjunction> wordConjunctionResult = null;
                // Contains becomes a substring match on ConjunctionWord, so a key of "ab" also
                // matches a word "cab".
                wordConjunctionResult = from m in DBContext.WordConjunction
                                        where m.ConjunctionWord.Contains(wordKey)
                                        select m;
                //当词条搜索不到的时候，以词条分类搜索
                if (wordConjunctionResult.Count() <= 0)
                {
                    // Count has already executed the word query once, and reaching here means it
                    // matched nothing. The result extended below therefore starts empty and ends
                    // up holding only words of matching types; for example, types 3 and 7 give the
                    // type 3 words followed by the type 7 words.
                    IQueryable<WordConjunctionType> wordConjunctionTypeResult = null;
                    wordConjunctionTypeResult = from n in DBContext.WordConjunctionType
                                                where n.ConjunctionTypeName.Contains(wordKey)
                                                select n;
                    // Each pass adds the words of one matching type to the result. With
                    // no matching type, the empty word query is returned.
                    foreach (var item in wordConjunctionTypeResult)
                    {
                        // Copying the id into a fresh local on each pass gives every appended
                        // query its own captured value rather than one shared with later passes.
                        var typeId = item.ConjunctionTypeId;
                        // Enumerating the type query executes it here. Concat only extends the
                        // still-unexecuted word query, which the caller later runs as one combined
                        // query.
                        wordConjunctionResult = wordConjunctionResult.Concat(from m in DBContext.WordConjunction
                                                where m.ConjunctionTypeId.Equals(typeId)
                                                select m);
                    }
                }
                return wordConjunctionResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionByWord", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来根据词语和词条等级获取WordConjunction
        /// </summary>
        /// <param name="keyWord">词义关键词</param>
        /// <param name="wordLevelId">等级Id</param>
        /// <returns>词条对象集合</returns>
        public IQueryable<WordConjunction> GetWordConjunctionByWordAndLevel(string keyWord, int wordLevelId)
        {
            try
            {
                IQueryable<WordConjunction> wordConjunctionResult = null;
                // Both conditions must hold: ConjunctionWord contains keyWord as a substring and
                // ConjunctionTypeId equals wordLevelId. No fallback search runs when nothing
                // matches.
                wordConjunctionResult = from m in DBContext.WordConjunction
                                        where m.ConjunctionWord.Contains(keyWord) && m.ConjunctionTypeId == wordLevelId
                                        select m;
                return wordConjunctionResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseSentByWordAndLevel", className);
                throw ex;
            }
        }
    }
}
