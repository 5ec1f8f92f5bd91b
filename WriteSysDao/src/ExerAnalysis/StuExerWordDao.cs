/*
 * Stores and reads the word-choice rows of a student's essay and counts how many of them are
 * advanced dictionary words, all through one shared Entity Framework object context. Write methods
 * change tracked entities and call SaveChanges once, returning true only when at least one row was
 * written. Insert, single delete and delete-by-exercise rethrow the inner exception when there is
 * one, without logging; the other methods log the failure and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.ExerAnalysis
{
    public class StuExerWordDao
    {
        private static string className = "StuExerWordDao";
        /// <summary>
        /// Shared by every method; entities loaded through it stay tracked until the next
        /// SaveChanges on this context writes their changes.
        /// </summary>
        WriteSysEntities DBContext;
        public StuExerWordDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception e) { }
        }
        public StuExerWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 添加选词信息
        /// </summary>
        /// <param name="m_WordInfo">选词对象</param>
        /// <returns>bool</returns>
        public bool InsertStuExerWord(StuExerWordInfo m_WordInfo)
        {
            try
            {
                // Queues the row for insertion; nothing reaches the database until SaveChanges
                // below.
                DBContext.AddToStuExerWordInfo(m_WordInfo);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                // When the caught exception wraps another, the inner one is thrown so the caller
                // sees the underlying error; otherwise the original is rethrown.
                throw e.InnerException ?? e;
            }
        }
        /// <summary>
        /// 更新选词信息
        /// </summary>
        /// <param name="m_StuExerWord">选词对象</param>
        /// <returns>bool</returns>
        public bool UpdateStuExerWord(StuExerWordInfo m_StuExerWord)
        {
            try
            {
                // Loads and tracks the stored row so the assignments below are written by
                // SaveChanges; a missing id makes First throw, which is logged and rethrown.
                StuExerWordInfo mm_StuExerWord = DBContext.StuExerWordInfo.First(p => p.StuExerWordInfoId == m_StuExerWord.StuExerWordInfoId);
                mm_StuExerWord.StuExerId = m_StuExerWord.StuExerId;
                // Only StuExerId and WordInfoContent are copied; other values on the argument are
                // ignored.
                mm_StuExerWord.WordInfoContent = m_StuExerWord.WordInfoContent;
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStuExerWord", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除选词信息
        /// </summary>
        /// <param name="m_StuExerWordId">选词ID</param>
        /// <returns>bool</returns>
        public bool DeleteStuExerWord(int m_StuExerWordId)
        {
            try
            {
                // The row must be tracked before DeleteObject can mark it; an unknown id throws
                // from First.
                StuExerWordInfo mStuExerWord = DBContext.StuExerWordInfo.First(p => p.StuExerWordInfoId == m_StuExerWordId);
                DBContext.DeleteObject(mStuExerWord);

                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                throw e.InnerException ?? e;
            }
        }

        /// <summary>
        /// 获取选词信息
        /// </summary>
        /// <param name="m_StuExerId">同学的作文ID</param>
        /// <returns>StuExerWord对象集合</returns>
        public IQueryable<StuExerWordInfo> GetAllStuExerWordById(int m_StuExerId)
        {
            try
            {
                // Deferred query: it runs when the caller enumerates it, so database errors
                // surface there, outside this catch, and the context must still be alive.
                var m_StuExerWord = DBContext.StuExerWordInfo.Where(m => m.StuExerId == m_StuExerId);
                return m_StuExerWord;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExerWord", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过同学的作文ID获取选词信息
        /// </summary>
        /// <param name="m_StuExerId">同学的作文ID</param>
        /// <returns>StuExerWord对象</returns>
        public StuExerWordInfo GetStuExerWordInfoById(int m_StuExerId)
        {
            try
            {
                var m_StuExerWord = DBContext.StuExerWordInfo.Where(m => m.StuExerId == m_StuExerId);
                // With several rows per essay and no ordering, which row First returns is left to
                // the database; an essay with no rows throws.
                return m_StuExerWord.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerWordInfoById", className);
                throw e;
            }
        }


        /// <summary>
        /// 获取高级词汇量
        /// </summary>
        /// <param name="StuExerId">同学的作文ID</param>
        /// <returns>高级词汇数量</returns>
        public int GetAdvanceWord(int StuExerId)
        {
            try
            {
                var StuWord = DBContext.StuExerWordInfo.Where(m => m.StuExerId == StuExerId);
                // Selects dictionary entries at the advanced level; like the line above, this only
                // builds a query and reads nothing yet.
                var myWord = DBContext.WordDict.Where(m => m.WordLevelID == WriteEnum.AdvWordLevel);
                // A student word matches when its lowercased content equals some trimmed,
                // lowercased dictionary word; the student side is not trimmed, so an entry " Vivid
                // " matches "VIVID" but not "vivid ". Each matching row counts, so one word chosen
                // twice adds 2.
                var WordNum = StuWord.Where(w => myWord.Select(p => p.Word.Trim().ToLower()).Contains(w.WordInfoContent.ToLower()));
                // Count executes the composed filter as one query and returns 0 when nothing
                // matches.
                return WordNum.Count();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerWordInfoById", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过习题ID删除选词信息
        /// </summary>
        /// <param name="m_TeachExerId">习题ID</param>
        /// <returns>bool</returns>
        public bool DeleteStuExerWord_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches word rows through each row's StuExer, so rows of every student essay
                // written for the exercise are loaded before any is marked deleted.
                List<StuExerWordInfo> Words = DBContext.StuExerWordInfo.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();

                foreach (StuExerWordInfo Word in Words)
                {
                    DBContext.DeleteObject(Word);
                }

                // One SaveChanges commits all deletions; no matched rows gives 0 and a false
                // result without an error.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                throw e.InnerException ?? e;
            }
        }
    }
}
