/*
 * Provides create, read, update and delete operations for SentWord rows through a WriteSysEntities
 * context. The context either comes from DBContextManager or is passed in by the caller. Each
 * write changes tracked entities and then calls SaveChanges, turning the count of written entries
 * into a bool, or into the key for inserts. Lookups by id use First, so a missing row raises an
 * exception. That exception is logged through WriteSysLog with the method and class name and then
 * rethrown; InsertSentWord instead logs and returns -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteSent
{
    /// <summary>
    /// 句子词汇的数据访问类
    /// </summary>
    public class SentWordDao
    {
        /// <summary>
        /// Passed to WriteSysLog with every logged error, next to the method name, so log lines
        /// show where they came from.
        /// </summary>
        private const string className = "SentWordDao";
        //数据上下文实例
        WriteSysEntities DBContext;

        /// <summary>
        /// Takes the context handed out by DBContextManager.
        /// </summary>
        public SentWordDao()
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
        /// Uses the caller's context, so SaveChanges here also commits any other pending changes
        /// already tracked on that context.
        /// </summary>
        public SentWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public int InsertSentWord(SentWord m_SentWord)
        {
            try
            {
                DBContext.AddToSentWord(m_SentWord);
                // The returned key is read from the same object after saving, so it is whatever
                // SentWordId the context left on it.
                int i = DBContext.SaveChanges();
                return m_SentWord.SentWordId;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentWord", className);
                // -1 stands for any failure; the cause is only in the log.
                return -1;
            }
        }

        public bool UpdateSentWord(SentWord m_SentWord)
        {
            try
            {
                // First throws InvalidOperationException when no row has this id, and that lands
                // in the catch below.
                SentWord s = DBContext.SentWord.First(p => p.SentWordId == m_SentWord.SentWordId);
                // Only Word is copied onto the tracked row; every other field of the passed object
                // is ignored.
                s.Word = m_SentWord.Word;
               
                int i = DBContext.SaveChanges();
                // SaveChanges returns how many entries it wrote, so true means at least one.
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentWord", className);
                throw ex;
            }
        }

        public bool DeleteSentWord(int m_SentWordId)
        {
            try
            {
                SentWord s = DBContext.SentWord.First(p => p.SentWordId == m_SentWordId);

                DBContext.DeleteObject(s);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentWord", className);
                throw ex;
            }
        }
        /// <summary>
        /// Deletes the rows one id at a time and returns true only if every save wrote something.
        /// </summary>
        public bool DeleteAllSentWord(List<int> wordList)
        {
            bool bR = false;
            try
            {
                // Counts ids whose save wrote no entries.
                int j=0;
                foreach (int wordId in wordList)
                {
                    SentWord s = DBContext.SentWord.First(p => p.SentWordId == wordId);
                    DBContext.DeleteObject(s);
                    // Saving inside the loop commits each deletion before the next lookup; for ids
                    // [3, 7] with 7 absent, row 3 stays deleted when First throws on 7.
                    int i = DBContext.SaveChanges();
                    if (i >= 1)
                    {
                        //Nothing
                    }
                    else j++;
                }
                // An empty list never enters the loop, leaves j at 0, and so returns true.
                if (j == 0)
                {
                    bR = true;
                }
                else
                {
                    bR = false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentWord", className);
                throw ex;
            }
            return bR;
        }

        public SentWord GetSentWordById(int m_SentWordId)
        {
            try
            {
                var t = from m in DBContext.SentWord
                        where m.SentWordId == m_SentWordId
                        select m;
                // Throws when the id has no row instead of returning null.
                SentWord s = t.First();
                return s;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentWordById", className);
                throw ex;
            }
        }

        public IQueryable<SentWord> GetAllSentWord()
        {
            try
            {
                var t = from m in DBContext.SentWord
                        select m;

                // The query is deferred and bound to DBContext, so it runs when enumerated,
                // outside this try block, and needs the context to still be usable then.
                return t;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentWord", className);
                throw ex;
            }
        }

    }
}
