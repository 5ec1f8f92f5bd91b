/*
 * Reads and writes the SpeDictLib table through an Entity Framework object context. Inserts and
 * deletes save at once with SaveChanges. Lookups return a single row, a deferred query or a list,
 * and one projection returns only id and word pairs. Each instance holds one context, taken from
 * DBContextManager or passed in, and every method uses it, so entities loaded here stay tracked by
 * that context. Most methods catch exceptions and answer false or null instead of throwing, and
 * most of those also log the error under their method name.
 */
namespace WriteSysDao.WriteDocument
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Linq;
    using System.Data;
    using System.Data.Objects.SqlClient;
    using System.Data.Objects;
    using System.Linq.Expressions;
    using WriteSysEntity;
    using DBEntity = WriteSysEntity.DBEntity;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBManager;
    using WriteSysUtil;

    public class SpeDictLibDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog with the method name, so a logged error shows which class
        /// it came from.
        /// </summary>
        private const string className = "SpeDictLibDao";

        /// <summary>
        /// Every method of the instance uses this context; passing one in lets several DAOs share
        /// tracked entities and pending changes.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造
        /// </summary>
        public SpeDictLibDao()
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
        /// 构造函数
        /// </summary>
        public SpeDictLibDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public Boolean InsertSpeDictLib(SpeDictLib m_SpeDictLib)
        {
            try
            {
                DBContext.AddToSpeDictLib(m_SpeDictLib);
                // SaveChanges returns the number of entries written: one added row gives 1 and so
                // true, while 0 gives false.
                int i = DBContext.SaveChanges();

                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSpeDictLib", className);
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public Boolean DeleteSpeDictLib(int m_SpeDictLibId)
        {
            try
            {
                // First throws when no row has this id; the catch then logs and returns false, so
                // a missing id and a failed delete look the same to the caller.
                SpeDictLib m_SpeDictLib = DBContext.SpeDictLib.First(p => p.SpeDictLibId == m_SpeDictLibId);
                DBContext.DeleteObject(m_SpeDictLib);
                int i = DBContext.SaveChanges();

                if (i >= 1)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSpeDictLib", className);
                return false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool UpdateSpeDictLib(SpeDictLib speDb)
        {
            return false;
        }

        /// <summary>
        /// 获取所有特定词汇
        /// </summary>
        public IQueryable<SpeDictLib> GetAllSpeDictLib()
        {
            // Deferred: nothing is read until the caller enumerates the result, and that must
            // happen while this context is still alive.
            IQueryable<SpeDictLib> list = from obj in DBContext.SpeDictLib
                                          select obj;
            return list;
        }

        /// <summary>
        /// 根据编号获取特定词汇
        /// </summary>
        public SpeDictLib GetSpeDictLibById(int speDbId)
        {
            try
            {
                // Single throws both when no row matches and when more than one does; either case
                // is logged and gives null.
                return DBContext.SpeDictLib.Where(speDb => speDb.SpeDictLibId == speDbId).Single();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSpeDictLibById", className);
                return null;
            }
        }

        /// <summary>
        /// 通过词语查询
        /// </summary>
        public IQueryable<SpeDictLib> GetSpeDictLibByWord(string word)
        {
            try
            {
                // The SourceDict comparison is exact and runs in the database. The query runs only
                // when the caller enumerates it, so errors raised then are not caught by this try
                // block.
                return (from speDb in DBContext.SpeDictLib
                        where speDb.SourceDict == word
                        select speDb);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSpeDictLibByWord", className);
                return null;
            }
        }

        /// <summary>
        /// 根据词语列表批量查询
        /// </summary>
        public List<SpeDictLib> GetSpeDictLibByWordList(List<string> wordList)
        {
            try
            {
                // Cross joins the table rows with the given words and lowers both sides, so the
                // match ignores case. A row that matches two entries, for example "Apple" and
                // "apple" in the list, appears twice in the result.
                return (from speDb in DBContext.SpeDictLib
                        from word in wordList
                        where speDb.SourceDict.ToLower() == word.ToLower()
                        select speDb).ToList();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSpeDictLibByWordList", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有特定词汇表，并返回编号和词汇
        /// </summary>
        public List<DBEntity.SpeDictWord> SelectAllSpeDictLib()
        {
            try
            {
                // Projects only the id and the word, so other columns are not loaded. ToList runs
                // the query at once, and on error the method returns null without logging.
                IQueryable<DBEntity.SpeDictWord> list = from obj in DBContext.SpeDictLib
                                              select new DBEntity.SpeDictWord { 
                                              SpeDictLibId = obj.SpeDictLibId,
                                              SourceDict = obj.SourceDict
                                              };
                return list.ToList();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

    }
}
