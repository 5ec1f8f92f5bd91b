/*
 * Creates, updates, deletes and looks up WordMeaning rows through an Entity Framework context,
 * which comes from DBContextManager or from the caller. Each method logs ex.Message through
 * WriteSysLog and then rethrows, so callers receive exceptions rather than false or null.
 * UpdateWordMeaning only calls SaveChanges, so edits must be made on an entity that this same
 * context is tracking. The two list methods return deferred IQueryable queries, so the context
 * must still be usable when the caller enumerates them.
 */
using System;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using WriteSysUtil;
using WriteSysEntity.DB;
using System.Linq;
using WriteSysEntity.DBManager;
namespace WriteSysDao.WriteDict
{
    public class WordMeaningDao
    {
        private const string className = "WordMeaningDao";
         

        /// <summary>
        /// 数据上下文
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造方法
        /// </summary>
        public WordMeaningDao()
        {
            try
            {
                // If GetDBContext throws, the exception is ignored and DBContext stays null. Later
                // calls then fail inside their own try blocks and rethrow.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext">上下文</param>
        public WordMeaningDao(WriteSysEntities mDBContext)
        {
            // With a shared context, SaveChanges here also commits any changes that other code has
            // staged on the same context.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="m_WordMeaning">wordmeaning实体</param>
        /// <returns>bool</returns>
        public bool InsertWordMeaning(WordMeaning m_WordMeaning)
        {
            try
            {
                // AddToWordMeaning stages the entity, and SaveChanges then writes it.
                this.DBContext.AddToWordMeaning(m_WordMeaning);
                int effectNum = DBContext.SaveChanges();
                // A write count below 1 is reported as false, and 1 or more is reported as true.
                if (effectNum < 1)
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
                WriteSysLog.PrintLog(ex.Message, "InsertWordMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更改
        /// </summary>
        /// <param name="m_WordMeaning">wordmeaning实体</param>
        /// <returns>bool</returns>
        public bool UpdateWordMeaning(WordMeaning m_WordMeaning)
        {
                 
                try
                {
                    // Saves whatever changes the context is already tracking. The entity should
                    // have been loaded through this context (for example by GetWordMeaningById)
                    // and edited before this call. If nothing changed, SaveChanges returns 0 and
                    // the method returns false.
                    int effectNum = DBContext.SaveChanges();
                    if (effectNum >= 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    WriteSysLog.PrintLog(ex.Message, "UpdateWordMeaning", className);
                    throw ex;
                }

            }

        /// <summary>
        /// 删除了
        /// </summary>
        /// <param name="m_WordMeaningId">主键</param>
        /// <returns>bool</returns>
        public bool DeleteWordMeaning(int m_WordMeaningId)
        {
            try
            {
                // First throws when no MeaningId matches, so a missing id surfaces as a rethrown
                // exception rather than false.
                WordMeaning mWordMeaning = DBContext.WordMeaning.First(p => p.MeaningId == m_WordMeaningId);
                // DeleteObject only marks the entity as deleted, and the row is removed when
                // SaveChanges runs.
                DBContext.DeleteObject(mWordMeaning);
                int effectNum = DBContext.SaveChanges();
                if (effectNum >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据主键返回一个对象
        /// </summary>
        /// <param name="m_WordMeaningId">主建</param>
        /// <returns>wordmeaning实体</returns>
        public WordMeaning GetWordMeaningById(int m_WordMeaningId)
        {
            try
            {
                // Builds the query without running it. The First call below executes it and throws
                // if no row has this MeaningId.
                var wordMeaning = DBContext.WordMeaning.Where(m => m.MeaningId == m_WordMeaningId);
                WordMeaning mWordMeaning = wordMeaning.First<WordMeaning>();
                return mWordMeaning;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordMeaningById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 返回所有数据
        /// </summary>
        /// <returns>所有数据</returns>
        public IQueryable<WordMeaning> GetAllWordMeaning()
        {
            try
            {
                IQueryable<WordMeaning> allWordMeaning;
                // Deferred query: nothing runs here, so the catch covers only query construction.
                // Errors raised during enumeration reach the caller without being logged here.
                allWordMeaning = from m in DBContext.WordMeaning
                                 select m;
                return allWordMeaning;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据库id 检索该库的义项
        /// </summary>
        /// <param name="Dictid">库的id</param>
        /// <returns></returns>
        public IQueryable<WordMeaning> GetAllWordMeaningByDictId(int Dictid)
        {
            try
            {
                IQueryable<WordMeaning> allWordMeaning;
                // Limits the result to meanings whose WordDictID equals Dictid. As above, the
                // query runs only when the caller enumerates it.
                allWordMeaning = from m in DBContext.WordMeaning
                                 where m.WordDictID == Dictid
                                 select m;
                return allWordMeaning;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordMeaningByDictId", className);
                throw ex;
            }
        }

    }
}
