/*
 * Inserts, updates, deletes and queries SelfExerTheme rows through a WriteSysEntities context that
 * is either passed in or obtained from DBContextManager. Each write calls SaveChanges and returns
 * true when at least one object was written. Each failure is logged with the method name and this
 * class name, then rethrown. Query methods return deferred IQueryable results, which run against
 * this context when the caller enumerates them.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Linq.Expressions;

namespace WriteSysDao.WriteExercise
{
    public class SelfExerThemeDao
    {
        private const string className = "SelfExerThemeDao";

        /// <summary>
        /// Shared by all methods; it stays null when the parameterless constructor could not obtain
        /// a context.
        /// </summary>
        private WriteSysEntities DBContext;

        public SelfExerThemeDao()
        {
            try
            {
                // Any exception from GetDBContext is caught and discarded here, so the object is
                // still created, and the first method that uses DBContext then throws a
                // NullReferenceException, which that method logs and rethrows.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// With a caller's context, SaveChanges in any method here also commits whatever else is
        /// pending on that context.
        /// </summary>
        public SelfExerThemeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 往数据库表SelfExerTheme里面插入1条数据集
        /// </summary>
        /// <param name="m_SelfExerTheme">SelfExerTheme实体</param>
        /// <returns></returns>
        public bool InsertSelfExerTheme(SelfExerTheme m_SelfExerTheme)
        {
            try
            {
                // Marks the entity for insertion; the SaveChanges call below sends it and returns
                // 1 for this one row.
                DBContext.AddToSelfExerTheme(m_SelfExerTheme);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改数据库表SelfExerTheme里面的1条数据集
        /// </summary>
        /// <param name="m_SelfExerTheme">SelfExerTheme实体</param>
        /// <returns></returns>
        public bool UpdateSelfExerTheme(SelfExerTheme m_SelfExerTheme)
        {
            try
            {
                
                // Commits whatever the context is already tracking, and m_SelfExerTheme is not
                // read. The caller must therefore have changed an entity loaded through this same
                // context; if nothing is pending, SaveChanges returns 0 and the method returns
                // false.
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据库表SelfExerTheme里面的1条数据集
        /// </summary>
        /// <param name="m_SelfExerThemeId">SelfExerTheme标识</param>
        /// <returns></returns>
        public bool DeleteSelfExerTheme(int m_SelfExerThemeId)
        {
            try
            {
                // First throws when no row has this id, so a missing row ends in a logged
                // exception, not false.
                SelfExerTheme sourceSelfExerTheme = DBContext.SelfExerTheme.First(p => p.SelfExerThemeId == m_SelfExerThemeId);
                DBContext.DeleteObject(sourceSelfExerTheme);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SelfExerTheme标识查找1条数据集
        /// </summary>
        /// <param name="m_SelfExerThemeId">SelfExerTheme标识</param>
        /// <returns>SelfExerTheme实体</returns>
        public SelfExerTheme GetSelfExerThemeById(int m_SelfExerThemeId)
        {
            try
            {
                var resultList = from m in DBContext.SelfExerTheme
                                 where m.SelfExerThemeId == m_SelfExerThemeId
                                 select m;
                // First executes the query here and throws on no match rather than returning null.
                SelfExerTheme resultSelfExerTheme = resultList.First();
                return resultSelfExerTheme;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerThemeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 查找SelfExerTheme表所有的数据集
        /// </summary>
        /// <returns>SelfExerTheme实体</returns>
        public IQueryable<SelfExerTheme> GetAllSelfExerTheme()
        {
            try
            {
                // Deferred: no database access happens until the caller enumerates the result.
                var result = DBContext.SelfExerTheme.Select(m => m);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerTheme", className);
                throw ex;
            }
        }

        public IQueryable<SelfExerTheme> GetAllSelfExerThemeByExerId(int selfExerId)
        {
            try
            {
                // Returns the themes of one SelfExerId; an id with no rows gives an empty
                // sequence, not an exception.
                var result = from m in DBContext.SelfExerTheme where m.SelfExerId == selfExerId select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerThemeByExerId", className);
                throw ex;
            }
        }

    }
}
