/*
 * Reads and maintains WriteSkill rows, each with a title and content, through one Entity Framework
 * context shared by every method. Inserts, updates and deletes change tracked objects, call
 * SaveChanges once, return true only when it reports a written entry, and log then rethrow
 * failures. The listing and search methods return deferred queries, so their SQL runs when the
 * caller enumerates them. The search builds its query step by step, adding a substring filter for
 * each non-empty search term.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using System.Linq.Expressions;

namespace WriteSysDao.WriteSkill
{
    public class WriteSkillDao
    {
        private const string className = "WriteSkillDao";
        /// <summary>
        /// Shared across calls; SaveChanges commits every pending change this context tracks.
        /// </summary>
        private WriteSysEntities DBContext;
        public WriteSkillDao()
        {
            try
            {
                // Exceptions from GetDBContext are discarded, leaving DBContext null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        //为方便测试而使用
        public WriteSkillDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        public bool InsertWriteSkill(WriteSysEntity.DB.WriteSkill m_WriteSkill)
        {
            try
            {
                // The entity is only marked as added until SaveChanges writes it.
                this.DBContext.WriteSkill.AddObject(m_WriteSkill);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "InsertWriteSkill", className);
                throw exception;
            }
        }
        public bool UpdateWriteSkill(WriteSysEntity.DB.WriteSkill m_WriteSkill)
        {
            try
            {
                // First throws when the id is absent; the error is logged and rethrown.
                WriteSysEntity.DB.WriteSkill m_InsertWriteSkill =
                    (from p in this.DBContext.WriteSkill where p.WriteSkillID == m_WriteSkill.WriteSkillID select p).First();
                // Only content and title are copied; other fields of the passed object are
                // ignored.
                m_InsertWriteSkill.WriteSkillContent = m_WriteSkill.WriteSkillContent;
                m_InsertWriteSkill.WriteSkillTitle = m_WriteSkill.WriteSkillTitle;
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "UpdateWriteSkill", className);
                throw exception;
            }

        }
        public bool DeleteWriteSkill(int m_WriteSkillId)
        {
            try
            {
                WriteSysEntity.DB.WriteSkill m_WriteSkill =
                    (from p in this.DBContext.WriteSkill where p.WriteSkillID == m_WriteSkillId select p).First();
                // The row is loaded first because DeleteObject acts on a tracked instance.
                this.DBContext.DeleteObject(m_WriteSkill);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteWriteSkill", className);
                throw exception;
            }
        }
        public WriteSysEntity.DB.WriteSkill GetWriteSkillById(int m_WriteSkillId)
        {
            try
            {
                IQueryable<WriteSysEntity.DB.WriteSkill> m =
                    from m1 in this.DBContext.WriteSkill where m1.WriteSkillID == m_WriteSkillId select m1;
                // First throws for an unknown id instead of returning null.
                WriteSysEntity.DB.WriteSkill m_WriteSkill = m.First();
                return m_WriteSkill;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetWriteSkillById", className);
                throw exception;
            }
        }
        public IQueryable<WriteSysEntity.DB.WriteSkill> GetAllWriteSkill()
        {
            try
            {
                // No filter or ordering is applied; the query is deferred to the caller's
                // enumeration.
                IQueryable<WriteSysEntity.DB.WriteSkill> m_AllWriteSkill =
                    from m in this.DBContext.WriteSkill select m;
                return m_AllWriteSkill;

            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetAllWriteSkill", className);
                throw exception;
            }
        }
        public IQueryable<WriteSysEntity.DB.WriteSkill> GetWriteSkillByStringCondition(string m_Title, string m_Content)
        {
            try
            {
                IQueryable<WriteSysEntity.DB.WriteSkill> m_ResultData;
                m_ResultData = null;
                // Builds the identity lambda m => m as an expression tree, so m_ResultData starts
                // as an IQueryable over all rows that later Where calls can extend.
                ParameterExpression arg = Expression.Parameter(typeof(WriteSysEntity.DB.WriteSkill), "m");
                m_ResultData = this.DBContext.WriteSkill.Select(Expression.Lambda<Func<WriteSysEntity.DB.WriteSkill, WriteSysEntity.DB.WriteSkill>>(arg, new ParameterExpression[] { arg }));
                // Null and empty both mean no title filter; for title "intro" and empty content,
                // only rows whose title contains "intro" are kept.
                if (m_Title != string.Empty && m_Title != null)
                {
                    m_ResultData = m_ResultData.Where(myResult => myResult.WriteSkillTitle.Contains(m_Title));
                }
                // A content term adds a second Where, and the two filters combine with AND; with
                // both terms empty every row is returned.
                if (m_Content != string.Empty && m_Content != null)
                {
                    m_ResultData = m_ResultData.Where(myResult => myResult.WriteSkillContent.Contains(m_Content));
                }
                // Nothing has run yet; the provider translates Contains into a substring match
                // when the caller enumerates the result.
                return m_ResultData;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetWriteSkillByStringCondition", className);
                throw exception;
            }
        }
    }
}
