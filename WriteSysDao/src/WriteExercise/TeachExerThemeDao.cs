/*
 * Creates, updates, deletes and queries the theme choices of a teacher's essay task through one
 * shared Entity Framework object context. Writes are committed by one SaveChanges call and return
 * true only when at least one row was written. Every failure is logged with the method name and
 * rethrown. The id lookups throw when no row matches, while the list methods return deferred
 * queries that run when the caller enumerates them.
 */
using System;
using System.Linq;
using System.Data;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteExercise
{
    public class TeachExerThemeDao
    {
        private static string className = "TeachExerThemeDao";
        /// <summary>
        /// Shared by all methods; the update relies on rows loaded through it staying tracked until
        /// SaveChanges.
        /// </summary>
        WriteSysEntities DBContext;
        public TeachExerThemeDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception e) { }
        }
        public TeachExerThemeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 添加一个任务作文的选择题目信息
        /// </summary>
        /// <param name="m_TeachExerTheme">选择题目对象</param>
        /// <returns>bool</returns>
        public bool InsertTeachExerTheme(TeachExerTheme m_TeachExerTheme)
        {
            try
            {
                DBContext.AddToTeachExerTheme(m_TeachExerTheme);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertTeachExerTheme", className);
                throw e;
            }
        }

        /// <summary>
        /// 更新一个任务作文的选择题目信息
        /// </summary>
        /// <param name="m_TeachExerTheme">选择题目对象</param>
        /// <returns>bool</returns>
        public bool UpdateTeachExerTheme(TeachExerTheme m_TeachExerTheme)
        {
            // The argument's values are copied onto the stored row with the same id, as in ThemeDao.
            try
            {
                // The result is discarded: this load attaches the stored row, which
                // ApplyCurrentValues needs in order to find an entity with the argument's key, and
                // it throws first when no row has that id.
                DBContext.TeachExerTheme.First(p => p.TeachExerThemeId == m_TeachExerTheme.TeachExerThemeId);
                // Every scalar property of the argument overwrites the tracked row, so fields the
                // caller left at their defaults replace stored values; navigation properties are
                // not copied.
                DBContext.TeachExerTheme.ApplyCurrentValues(m_TeachExerTheme);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateTeachExerTheme", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除一个任务作文的选择题目信息
        /// </summary>
        /// <param name="m_TeachExerThemeId">选择题目ID</param>
        /// <returns>bool</returns>
        public bool DeleteTeachExerTheme(int m_TeachExerThemeId)
        {
            try
            {
                // The row is loaded so DeleteObject has a tracked entity to mark; an unknown id
                // throws from First and is logged.
                TeachExerTheme mTeachExerTheme = DBContext.TeachExerTheme.First(p => p.TeachExerThemeId == m_TeachExerThemeId);
                DBContext.DeleteObject(mTeachExerTheme);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTeachExerTheme", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过ID获取一个任务作文的选择题目信息
        /// </summary>
        /// <param name="m_TeachExerThemeId">选择题目ID</param>
        /// <returns>TeachExerTheme对象</returns>
        public TeachExerTheme GetTeachExerThemeById(int m_TeachExerThemeId)
        {
            try
            {
                var m_mTeachExerTheme = DBContext.TeachExerTheme.Where(m => m.TeachExerThemeId == m_TeachExerThemeId);
                // First runs the query at once; zero matches throw InvalidOperationException,
                // which is logged and rethrown.
                return m_mTeachExerTheme.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTeachExerThemeById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取任务作文的选择题目信息
        /// </summary>
        /// <returns>TeachExerTheme对象集合</returns>
        public IQueryable<TeachExerTheme> GetAllTeachExerTheme()
        {
            try
            {
                // The identity projection returns all rows as a deferred query; nothing is read
                // until enumeration, outside this catch.
                return DBContext.TeachExerTheme.Select(m => m);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTeachExerTheme", className);
                throw e;
            }
        }


        public IQueryable<TeachExerTheme> GetAllTeachExerThemeByExerId(int ExerId) 
        {
            try
            {
                // Filters by the task's exercise id; the query runs when enumerated, so an
                // exercise with no themes yields an empty sequence rather than an error.
                var m_TeachExerTheme = DBContext.TeachExerTheme.Where(m => m.TeachExerId == ExerId);
                return m_TeachExerTheme;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTeachExerThemeByExerId", className);
                throw e;
            }
        }
    }
}
