/*
 * Adds, queries and deletes the StuHisExerWordInfo rows of a student's history exercise through an
 * Entity Framework object context, either taken from DBContextManager or passed in. Inserts and
 * deletes finish with one SaveChanges and turn a zero count into false. Deletion works per history
 * exercise or, through the StuHistoryExer navigation, per teaching exercise. Besides plain
 * lookups, one method counts how many of an exercise's words are WordDict entries at the advanced
 * level. Most failures are logged with the method and class name and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.HisExerAnalysis
{
    public class StuHisExerWordDao
    {
        private const string className = "StuHisExerWordDao";
        /// <summary>
        /// All members query and save through this one context, so SaveChanges here also commits
        /// any changes other code has pending on a shared instance.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public StuHisExerWordDao()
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
        public StuHisExerWordDao(WriteSysEntities mDBContext)
        {
            // With a caller-supplied context, the caller controls its lifetime, and the IQueryable
            // results of this class need it open when enumerated.
            DBContext = mDBContext;
        }
        #endregion

        #region 插入

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_StuHisExerWord"></param>
        /// <returns></returns>
        public bool InsertStuHisExerWordInfo(WriteSysEntity.DB.StuHisExerWordInfo m_StuHisExerWord)
        {
            try
            {
                DBContext.AddToStuHisExerWordInfo(m_StuHisExerWord);
                // One added word gives a SaveChanges count of 1 and a true result; extra pending
                // changes in a shared context add to that count.
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerWordInfo", className);
                throw e;
            }
        }
        #endregion

        #region 删除
        public bool DeleteStuHisExerWordInfo(int m_StuHisExerId)
        {
            try
            {
                // First throws when no row has this exercise ID, so a missing record surfaces as
                // an exception, not as false. Every matching word is removed when the exercise
                // has several.
                WriteSysEntity.DB.StuHisExerWordInfo wordInfo = DBContext.StuHisExerWordInfo.First(p => p.StuHisExerId == m_StuHisExerId);
                // The matches are materialized with ToList, marked for deletion one by one, then
                // removed together by a single SaveChanges.
                foreach (WriteSysEntity.DB.StuHisExerWordInfo item in DBContext.StuHisExerWordInfo.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    DBContext.DeleteObject(item);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerWordInfo", className);
                throw e;
            }

        }

        #endregion

        #region 查询

        /// <summary>
        /// 根据历史学生练习记录ID  查询这次练习所有的单词
        /// </summary>
        /// <param name="m_StuHistoryExerId">历史学生练习记录ID</param>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.StuHisExerWordInfo> GetStuHisExerWordInfoById(int m_StuHistoryExerId)
        {
            try
            {
                // Deferred query: it executes only when the caller enumerates it, so database
                // errors at that point bypass the logging in this catch.
                IQueryable<WriteSysEntity.DB.StuHisExerWordInfo> stuHisExerWordInfoList = DBContext.StuHisExerWordInfo.Where(m => m.StuHisExerId == m_StuHistoryExerId);
                return stuHisExerWordInfoList;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerWordInfoById", className);
                throw e;
            }
        }

        /// <summary>
        /// Has no try/catch, so any failure reaches the caller unlogged.
        /// </summary>
        public int GetHisAdvanceWord(int StuHisExerId)
        {
            // Both queries stay unexecuted; they are composed into one database query that runs at
            // Count.
            var advanceWordList = DBContext.StuHisExerWordInfo.Where(m => m.StuHisExerId == StuHisExerId);
            var myWord = DBContext.WordDict.Where(m=>m.WordLevelID==WriteEnum.AdvWordLevel);
            // Counts word rows whose lowercased WordInfoContent equals some trimmed, lowercased
            // advanced-level dictionary word, e.g. content "Apple" matches dictionary entry "apple
            // ". Rows are counted, not distinct words, so writing that word twice adds 2.
            return advanceWordList.Where(w => myWord.Select(p=>p.Word.Trim().ToLower()).Contains(w.WordInfoContent.ToLower())).Count();
        }
        #endregion

        #region 根据授课练习ID,删除历史练习集合
        /// <summary>
        /// 根据授课练习ID,删除历史练习集合
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerWordInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Filters through the StuHistoryExer navigation, reaching words of every history
                // exercise under the teaching exercise. An empty match throws nothing; SaveChanges
                // returns 0 and the result is false.
                System.Collections.Generic.List<WriteSysEntity.DB.StuHisExerWordInfo> stuHisExerWordInfoList = DBContext.StuHisExerWordInfo.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (WriteSysEntity.DB.StuHisExerWordInfo wordInfo in stuHisExerWordInfoList)
                {
                    DBContext.DeleteObject(wordInfo);
                }
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerWordInfo_TeachExerId", className);
                throw e;
            }

        }
        #endregion
    }
}
