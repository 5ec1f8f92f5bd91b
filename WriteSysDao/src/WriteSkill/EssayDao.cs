/*
 * Gives create, update, delete and query access to the Essay set of the entity context, using one
 * context per instance that is either taken from DBContextManager or supplied by the caller.
 * Writes commit at once through SaveChanges and report success when at least one row was written.
 * Single-row reads use First, so a missing ID throws. List reads return deferred IQueryable
 * queries that callers can filter further, page or enumerate. Each exception caught is logged with
 * a method name and this class name and then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteSkill
{
    /// <summary>
    /// 文章数据库操作类
    /// </summary>
    public class EssayDao
    {
        #region 变量声明

        /// <summary>
        /// Passed to WriteSysLog as the class label in each log entry written by this class.
        /// </summary>
        private const string className = "EssayDao";//获取类名称
        /// <summary>
        /// Shared by all methods; writes commit through this context's SaveChanges and queries are
        /// built against its Essay set.
        /// </summary>
        private WriteSysEntities DBContext = null;

        #endregion

        #region 构造函数
        public EssayDao()
        {
            try
            {
                DBContext =DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets a caller supply an existing context so changes made through several DAOs are
        /// tracked and saved together.
        /// </summary>
        public EssayDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #endregion

        #region 数据库操作

        /// <summary>
        /// 向数据库内插入一条文章资源
        /// </summary>
        /// <param name="m_Essay"></param>
        /// <returns></returns>
        public bool InsertEssay(Essay m_Essay)
        {
            try
            {
                // AddToEssay only queues the object; the insert happens at SaveChanges on the next
                // line.
                DBContext.AddToEssay(m_Essay);
                // SaveChanges returns how many objects were written; a single insert gives 1,
                // which maps to true.
                var count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertEssay", className);
                throw ex;
            }

        }

        /// <summary>
        /// 修改文章资源信息
        /// </summary>
        /// <param name="m_Essay"></param>
        /// <returns></returns>
        public bool UpdateEssay(Essay m_Essay)
        {
            try
            {
                // Locates the stored row by EssayID, and a missing ID makes First throw. Only the
                // fields copied below change, so ArticleTypeID and RecTime keep their stored
                // values.
                Essay m = DBContext.Essay.First(p => p.EssayID == m_Essay.EssayID);
                m.ThemeId = m_Essay.ThemeId;
                m.CategoryID = m_Essay.CategoryID;
                m.EssayEngTitle = m_Essay.EssayEngTitle;
                m.EssayEngContent = m_Essay.EssayEngContent;
                m.EssayChnTitle = m_Essay.EssayChnTitle;
                m.EssayChnContent = m_Essay.EssayChnContent;
                m.EssayDesc = m_Essay.EssayDesc;
                m.Mem = m_Essay.Mem;
                m.SysUserID = m_Essay.SysUserID;
                // A result of 0 written rows is reported as false rather than as an exception.
                var count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateEssay", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除文章资源信息
        /// </summary>
        /// <param name="m_EssayId"></param>
        /// <returns></returns>
        public bool DeleteEssay(int m_EssayId)
        {
            try
            {
                // A missing ID throws from First rather than returning false; the exception is
                // logged and rethrown below.
                Essay m = DBContext.Essay.First(p => p.EssayID == m_EssayId);
                DBContext.DeleteObject(m);
                var count = DBContext.SaveChanges();
                if (count >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteEssay", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID获取特定文章资源信息
        /// </summary>
        /// <param name="m_EssayId"></param>
        /// <returns></returns>
        public Essay GetEssayById(int m_EssayId)
        {
            try
            {
                var m = from r in DBContext.Essay.DefaultIfEmpty()
                        where r.EssayID == m_EssayId
                        select r;
                // First throws when no essay has the ID; the catch logs that and rethrows it.
                Essay myResult = m.First<Essay>();
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有文章资源信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<Essay> GetAllEssay()
        {
            try
            {
                // Deferred query over the whole set; it runs only when the caller enumerates it,
                // so database errors appear there and not in this catch.
                IQueryable<Essay> myResult = from m in DBContext.Essay
                                             select m;
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllEssay", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取特定类型、分类的文章资源信息
        /// </summary>
        /// <param name="m_ArticleTypeID"></param>
        /// <param name="m_CategoryID"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetAllEssay(int m_ArticleTypeID, int m_CategoryID)
        {
            try
            {
                // Both conditions must hold; for example, type 2 with category 5 returns only
                // essays whose ArticleTypeID is 2 and whose CategoryID is 5.
                IQueryable<Essay> m = from r in DBContext.Essay
                                      where r.ArticleTypeID == m_ArticleTypeID && r.CategoryID == m_CategoryID
                                      select r;
                return m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllEssay", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据搜索条件获取文章信息
        /// </summary>
        /// <param name="sentKey"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayBySent(string sentKey, int count)
        {
            try
            {
                // Matches essays whose English body contains sentKey as a substring and caps the
                // result at count rows; no ordering is applied, so which matches are kept is left
                // to the database.
                var m = DBContext.Essay.Where(r => r.EssayEngContent.Contains(sentKey)).Take(count);
                return m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayBySent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 条件文章查询
        /// </summary>
        /// <param name="ETitle"></param>
        /// <param name="CTitle"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayByStringCondition(string ETitle, string CTitle)
        {
            try
            {
                IQueryable<Essay> m = null;
                // Starts from the full set; each non-empty title argument adds one more Where, and
                // the filters combine with AND.
                m = from r in DBContext.Essay
                    select r;
                // A null or empty ETitle skips English-title filtering; for example, ETitle
                // "Travel" with an empty CTitle returns every essay whose English title contains
                // "Travel".
                if (!string.IsNullOrEmpty(ETitle))
                {
                    m = m.Where(myResult => myResult.EssayEngTitle.Contains(ETitle));
                }
                if (!string.IsNullOrEmpty(CTitle))
                {
                    m = m.Where(myResult => myResult.EssayChnTitle.Contains(CTitle));
                }
                // With both arguments empty, this returns the whole set unfiltered.
                return m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayByStringCondition", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取特定题材信息
        /// </summary>
        /// <param name="m_ThemeId"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayTheme(int m_ThemeId)
        {
            try
            {
                // Returns the essays whose ThemeId equals m_ThemeId; when none match, the result
                // is empty rather than an exception.
                IQueryable<Essay> m = from r in DBContext.Essay
                                      where r.ThemeId == m_ThemeId
                                      select r;
                return m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllEssay", className);
                throw ex;
            }
        }

        /// <summary>
        /// 管理员获取的特定题材信息
        /// </summary>
        /// <param name="ETitle"></param>
        /// <param name="CTitle"></param>
        /// <param name="ThemeId"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayByStringConditionManage(string ETitle, string CTitle, int ThemeId)
        {
            try
            {
                IQueryable<Essay> m = null;
                // Restricted to one theme and sorted by RecTime, newest first, before the optional
                // title filters are added.
                m = from r in DBContext.Essay
                    where r.ThemeId == ThemeId
                    orderby r.RecTime descending
                    select r;
                // Title filters work as in GetEssayByStringCondition, narrowing this theme's
                // essays further with AND.
                if (!string.IsNullOrEmpty(ETitle))
                {
                    m = m.Where(myResult => myResult.EssayEngTitle.Contains(ETitle));
                }
                if (!string.IsNullOrEmpty(CTitle))
                {
                    m = m.Where(myResult => myResult.EssayChnTitle.Contains(CTitle));
                }
               
                // The query stays deferred, so it runs when the caller enumerates it.
                return m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayByStringCondition", className);
                throw ex;
            }
        }

        #endregion
    }
}
