/*
 * Inserts, updates, deletes and queries Theme rows through the WriteSysEntities context supplied
 * by the caller, and lists the themes that Essay, WriteModel or SentLib rows refer to. Each write
 * calls SaveChanges at once and returns true when at least one object was written. Each method
 * logs the exception message with its method name and this class name through WriteSysLog, then
 * rethrows. Methods that return IQueryable hand back deferred queries, which run against the same
 * context only when the caller enumerates them, so that context must still be open then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysLinq;

namespace WriteSysDao.ThemeDocument
{
    /// <summary>
    /// 主题的数据持久化层
    /// </summary>
    public class ThemeDao
    {
        private const string className = "ThemeDao";

        /// <summary>
        /// Set once by the constructor and used by every method; because SaveChanges commits
        /// everything pending on a context, any changes other code has made through this same
        /// context are committed too.
        /// </summary>
        private WriteSysEntities DBContext;
        
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext"></param>
        public ThemeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        
        /// <summary>
        /// 往数据库表Theme里面插入1条数据集
        /// </summary>
        /// <param name="m_Theme">Theme实体</param>
        /// <returns></returns>
        public bool InsertTheme(Theme m_Theme)
        {
            try
            {
                DBContext.AddToTheme(m_Theme);
                // SaveChanges returns the number of objects written, so inserting this single
                // entity yields 1 and the method returns true.
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改数据库表Theme里面的1条数据集
        /// </summary>
        /// <param name="m_Theme">Theme实体</param>
        /// <returns></returns>
        public bool UpdateTheme(Theme m_Theme)
        {
            try
            {
                // Loads the stored row into the context first, because ApplyCurrentValues matches
                // by key against an entity the context is already tracking; the loaded variable is
                // not read again. If no Theme has this ThemeId, First throws before anything is
                // changed.
                Theme sourceTheme = DBContext.Theme.First(p => p.ThemeId== m_Theme.ThemeId);
                // Copies the scalar property values of m_Theme onto the tracked entity, so
                // SaveChanges writes them as an update.
                DBContext.Theme.ApplyCurrentValues(m_Theme);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTheme", className);
                throw ex;
            }
        }

        /// <summary>  
        /// 删除数据库表Theme里面的1条数据集  
        /// </summary>  
        /// <param name="m_ThemeId">Theme标识</param>  
        /// <returns></returns>  
        public bool DeleteTheme(int m_ThemeId)
        {
            try
            {
                // First throws when no Theme has this id, so a missing row ends in a logged,
                // rethrown exception rather than a false result.
                Theme sourceTheme = DBContext.Theme.First(p => p.ThemeId == m_ThemeId);
                DBContext.DeleteObject(sourceTheme);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordDict", className);
                throw ex;
            }
        }

        /// <summary>
        /// 查找Theme表所有的数据集
        /// </summary>
        /// <returns>Theme实体</returns>
        public IQueryable<Theme> GetAllTheme()
        {
            try
            {
                // Building this query does not touch the database, so the try only covers building
                // it; errors from running it arise where the caller enumerates the result.
                var result = DBContext.Theme.Select(m => m);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据主题ID查找主题对象
        /// </summary>
        /// <param name="themeId"></param>
        /// <returns></returns>
        public Theme GetThemeById(int themeId)
        {
            try
            {
                // First runs the query and throws when the id is absent, so callers get an
                // exception, never null.
                Theme resultTheme = DBContext.Theme.Where(m => m.ThemeId == themeId).First();
                return resultTheme;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }



        /// <summary>
        /// 按照文章类型配图查询主题
        /// </summary>
        /// <returns></returns>
        public IQueryable<Theme> GetAllThemeByEssay()
        {
            try
            {
                // Grouping by ThemeId yields one key per theme used by any essay; for essays with
                // ThemeId 3, 3 and 5 the keys are 3 and 5.
                var data = (from m in DBContext.Essay group m by m.ThemeId into newGroup select new { ThemeId = newGroup.Key }).Distinct();
                List<int> themeList = new List<int>();
                // Enumerating runs this first query now, so the id list is complete before the
                // Theme query below is built.
                foreach (var eachData in data)
                {
                    // Convert.ToInt32 takes the key as an object, so a null key would become 0.
                    themeList.Add(Convert.ToInt32(eachData.ThemeId));
                }
                // Contains on the local list is translated into a membership test in the database
                // query, so each referenced Theme comes back once however many essays use it; with
                // no essays the result is empty.
                var result = DBContext.Theme.Where(m => themeList.Contains(m.ThemeId));
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 按照写作模板配图查询出主题
        /// </summary>
        /// <returns></returns>
        public IQueryable<Theme> GetAllThemeByWriteModel()
        {
            try
            {
                // Same two-step lookup as GetAllThemeByEssay, keyed on the ThemeID column of
                // WriteModel.
                var data = (from m in DBContext.WriteModel group m by m.ThemeID into newGroup select new { ThemeId = newGroup.Key }).Distinct();
                List<int> themeList = new List<int>();
                foreach (var eachData in data)
                {
                    themeList.Add(Convert.ToInt32(eachData.ThemeId));
                }
                var result = DBContext.Theme.Where(m => themeList.Contains(m.ThemeId));
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 按照好词好句配图查询主题
        /// </summary>
        /// <returns></returns>
        public IQueryable<Theme> GetAllThemeBySentLib()
        {
            try
            {
                // Same two-step lookup, keyed on SentLib.ThemeId; themes that no SentLib row
                // refers to are left out.
                var data = (from m in DBContext.SentLib group m by m.ThemeId into newGroup select new { ThemeId = newGroup.Key }).Distinct();
                List<int> themeList = new List<int>();
                foreach (var eachData in data)
                {
                    themeList.Add(Convert.ToInt32(eachData.ThemeId));
                }
                var result = DBContext.Theme.Where(m => themeList.Contains(m.ThemeId));
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }
    }
}
