/*
 * Adds, updates, reads and deletes SentWord rows through an Entity Framework object context that
 * comes from DBContextManager or from the caller. Insert returns the saved row's SentWordId, or -1
 * after logging any exception. The other writes look the row up with First, change or delete it,
 * and report whether SaveChanges saved anything. The bulk delete saves after each ID and reports
 * true only when every save wrote something. Reads either fetch one row with First or return an
 * unexecuted query over the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteWordGroup
{
    public class SentWordDao
    {
        #region 构造函数
        private const string className = "SentWordDao";
        /// <summary>
        /// The single context behind every method; a shared instance means SaveChanges here also
        /// commits changes other code left pending on it.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        public SentWordDao()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception e)
            {


            }


        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">mDBContext</param>
        public SentWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region 插入

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_SentWord"></param>
        /// <returns></returns>
        public int InsertSentWord(WriteSysEntity.DB.SentWord m_SentWord)
        {
            try
            {
                DBContext.AddToSentWord(m_SentWord);
                int result = DBContext.SaveChanges();
                // SentWordId is read from the entity after SaveChanges has run, so the returned
                // value is whatever the entity holds once saved.
                return m_SentWord.SentWordId;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentWord", className);
                // Unlike the other methods, this one swallows the exception after logging and
                // reports failure as -1, so callers must check for that value.
                return -1;
            }
        }
        #endregion

        #region 修改

        /// <summary>
        /// 修改 SentWord
        /// </summary>
        /// <param name="m_SentWord">SentWord</param>
        /// <returns>操作成功则返回true，失败则返回false</returns>
        public bool UpdateSentWord(WriteSysEntity.DB.SentWord m_SentWord)
        {
            try
            {
                // First throws when no row has this ID, so a missing row surfaces as an exception,
                // not as false.
                WriteSysEntity.DB.SentWord sentWord = DBContext.SentWord.First(p => p.SentWordId == m_SentWord.SentWordId);
                // Only Word is copied onto the tracked row; every other property of the argument
                // is left out of the update.
                sentWord.Word = m_SentWord.Word;
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message ,"UpdateSentWord",className);
                throw e;
            }

        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除 SentWord
        /// </summary>
        /// <param name="m_SentWordId">SentWordId</param>
        /// <returns>操作成功则返回true，失败则返回false</returns>
        public bool DeleteSentWord(int m_SentWordId)
        {
            try
            {
                // First throws for an unknown ID; the catch logs it and rethrows instead of
                // returning false.
                WriteSysEntity.DB.SentWord sentWord = DBContext.SentWord.First(p => p.SentWordId == m_SentWordId);
                DBContext.DeleteObject(sentWord);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message,"DeleteSentWord",className);
                throw e;
            }

        }

        /// <summary>
        /// 删除 SentWord
        /// </summary>
        /// <param name="wordList">SentWordId</param>
        /// <returns>全部删除成功则返回true，否则返回false</returns>
        public bool DeleteAllSentWord(List<int> wordList)
        {
           // Stays false until the loop finishes, and is returned only when no exception occurs.
           bool b=false;
           
            try
            {
                int mResult = 0;
                // An empty list skips the loop, leaves mResult at 0 and returns true. A repeated
                // ID finds no row on its second pass, because the first pass already saved its
                // deletion, so First throws.
                foreach (int wordId in wordList)
                {
                    WriteSysEntity.DB.SentWord sentWord = DBContext.SentWord.First(p => p.SentWordId == wordId);
                    DBContext.DeleteObject(sentWord);
                    // Saving after each ID commits deletions one by one. If a later ID is missing,
                    // First throws and the earlier deletions stay committed while the exception
                    // propagates.
                    int result = DBContext.SaveChanges();
                    if (result < 1)
                    {
                        // Counts the IDs whose save reported zero entries; e.g. IDs {4, 9} where
                        // only the save for 9 returns 0 leave mResult at 1 and the result false.
                        mResult++;
                    }
                    else
                        continue;
                }
                if (mResult == 0)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentWord", className);
                throw e;
            }
            return b;

        }
        

        #endregion

        #region 查询

        /// <summary>
        /// 根据 SentWordId 查询已定义的SentWord
        /// </summary>
        /// <param name="m_SentWordId">SentWordId</param>
        /// <returns>已定义的 WriteSysEntity.SentWord</returns>
        public WriteSysEntity.DB.SentWord GetSentWordById(int m_SentWordId)
        {
            try
            {
                IQueryable<WriteSysEntity.DB.SentWord> sentWordIQueryabe = DBContext.SentWord.Where(m => m.SentWordId == m_SentWordId);
                // First runs the query and throws for an unknown ID; the catch logs and rethrows,
                // so null is never returned.
                WriteSysEntity.DB.SentWord sentWord = sentWordIQueryabe.First();
                return sentWord;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message ,"GetSentWordById",className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有  已定义的SentWord
        /// </summary>
        /// <returns>已定义的 WriteSysEntity.SentWord集合</returns>
        public IQueryable<WriteSysEntity.DB.SentWord> GetAllSentWord()
        {
            try
            {
                // The identity Select only wraps the table as a query; nothing executes until the
                // caller enumerates it, outside this try block.
                IQueryable<WriteSysEntity.DB.SentWord> sentWordIQueryabe = DBContext.SentWord.Select(m => m);
                return sentWordIQueryabe;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message ,"GetAllSentWord",className);
                throw e;
            }
        }

        #endregion
    }
}
