/*
 * Provides data access for WordGroupMeaning rows: insert, save, delete, lookup by
 * WordGroupMeaningId, and listings of all rows or of one WordGroupId. It works on a
 * WriteSysEntities context that is either passed in by the caller, which lets several DAOs share
 * one unit of work, or obtained from DBContextManager. Writes finish with SaveChanges and map its
 * written-entry count to true or false, while listings return deferred queries. Exceptions are
 * logged by message with the method name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Data.Linq.SqlClient;

namespace WriteSysDao.WriteWordGroup
{
    public class WordGroupMeaningDao
    {
        private const string className = "WordGroupMeaningDao";
        /// <summary>
        /// Shared with any other DAO built on the same instance; SaveChanges here commits their
        /// pending changes too.
        /// </summary>
        WriteSysEntities DBContext;
        public WordGroupMeaningDao()
        {
            try
            {
                // The parameterless form takes its context from DBContextManager instead of from
                // the caller.
                DBContext = DBContextManager.GetDBContext();
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// 用于数据库事物控制
        /// </summary>
        /// <param name="mDBContext"></param>
        public WordGroupMeaningDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
       
        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="m_WordGroupMeaning"></param>
        /// <returns></returns>
        public bool InsertWordGroupMeaning(WordGroupMeaning m_WordGroupMeaning)
        {
            try
            {
                DBContext.AddToWordGroupMeaning(m_WordGroupMeaning);
                int result = DBContext.SaveChanges();
                // After one entity is added, a count of 0 returns false and any positive count
                // returns true.
                if (result < 1)
                    return false;
                
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordGroupMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_WordGroupMeaning"></param>
        /// <returns></returns>
        public bool UpdateWordGroupMeaning(WordGroupMeaning m_WordGroupMeaning)
        {
            try
            {
                // Only SaveChanges is called, so what gets written is whatever the shared context
                // already tracks as modified. A caller must first change a tracked
                // WordGroupMeaning, for example one loaded with GetWordGroupMeaningById on this
                // context. With nothing pending, the count is 0 and the result is false.
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordGroupMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_WordGroupMeaningId"></param>
        /// <returns></returns>
        public bool DeleteWordGroupMeaning(int m_WordGroupMeaningId)
        {
            try
            {
                // First throws if the id is unknown, so this path never returns false for a
                // missing row; the exception is logged and rethrown.
                WordGroupMeaning orig = DBContext.WordGroupMeaning.First
                    (p => p.WordGroupMeaningId == m_WordGroupMeaningId);
                DBContext.DeleteObject(orig);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordGroupMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过ID查找
        /// </summary>
        /// <param name="m_WordGroupMeaningId"></param>
        /// <returns></returns>
        public WordGroupMeaning GetWordGroupMeaningById(int m_WordGroupMeaningId)
        {
            try
            {
                IQueryable<WordGroupMeaning> sets = DBContext.WordGroupMeaning.Where(m => m.WordGroupMeaningId == m_WordGroupMeaningId);
                // First executes the query here; a missing id throws rather than returning null.
                return sets.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupMeaningById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordGroupMeaning> GetAllWordGroupMeaning()
        {
            try
            {
                // Select(m => m) is an identity projection, so the whole set comes back as an
                // unexecuted query.
                IQueryable<WordGroupMeaning> s = DBContext.WordGroupMeaning.Select(m => m);
                return s;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupMeaning", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取词组的含义列表
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordGroupMeaning> GetAllWordGroupMeaningByWordGroupId(int WordGroupid)
        {
            try
            {
                // Filters by the parent WordGroupId; a group with no meanings yields an empty
                // sequence, and the query runs only when enumerated.
                IQueryable<WordGroupMeaning> s = DBContext.WordGroupMeaning.Where(m=>m.WordGroupId==WordGroupid);
                return s;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupMeaningByWordGroupId", className);
                throw ex;
            }
        }
    }
}
