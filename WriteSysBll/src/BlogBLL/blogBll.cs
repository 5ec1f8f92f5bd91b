/*
 * Exposes blog and blog-read-info operations to callers as a thin layer over BlogDao. Every DAO
 * exception becomes a log entry plus a fallback return value (false, null, 0 or an empty list)
 * instead of reaching the caller. Each method builds a fresh BlogDao per call. The blog insert,
 * update, delete and query methods and DeleteBlogReadInfo hand it this instance's DBContext. The
 * two read-count methods, GetBlogReadInfoByBlogId and InsertBlogReadInfo use BlogDao's
 * parameterless constructor instead. Callers cannot tell a failed call from a genuine false, null
 * or zero result without reading the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.BlogDAO;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.BlogBLL
{
    public class BlogBll
    {
        /// <summary>
        /// Context passed to every BlogDao built with an argument. It is assigned only by a
        /// constructor and never reassigned, so all those calls go through the same context object.
        /// </summary>
        WriteSysEntities DBContext;
        /// <summary>
        /// Class name passed to WriteSysLog.PrintLog together with the method name, so each log
        /// entry names its source.
        /// </summary>
        private const string className = "BlogBll";
        public BlogBll()
        {
            // If GetDBContext throws, the exception is discarded and DBContext stays null. The
            // object is still created, and later methods hand that null to BlogDao.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets a caller supply the context, for example to share one context object across several
        /// Bll instances.
        /// </summary>
        public BlogBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入Blog
        /// </summary>
        /// <param name="m_Blog"></param>
        /// <returns></returns>
        public bool InsertBlog(Blog m_Blog)
        {
            // False reaches the caller either because BlogDao reported failure or because an
            // exception was caught and logged.
            try
            {
                BlogDao blogDao = new BlogDao(DBContext);
                return blogDao.InsertBlog(m_Blog);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace and any inner exception are not
                // recorded here.
                WriteSysLog.PrintLog(ex.Message, "InsertBlog", className);
                return false;
            }
        }

        /// <summary>
        /// 修改Blog
        /// </summary>
        /// <param name="m_Blog"></param>
        /// <returns></returns>
        public bool UpdateBlog(Blog m_Blog)
        {
            try
            {
                BlogDao blogDao = new BlogDao(DBContext);
                return blogDao.UpdateBlog(m_Blog);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateBlog", className);
                return false;
            }
        }

        /// <summary>
        /// 删除Blog信息
        /// </summary>
        /// <param name="m_BlogId"></param>
        /// <returns></returns>
        public bool DeleteBlog(int m_BlogId)
        {
            try
            {
                BlogDao blogDao = new BlogDao(DBContext);
                return blogDao.DeleteBlog(m_BlogId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlog", className);
                return false;
            }
        }

        /// <summary>
        /// 查询某Blog信息
        /// </summary>
        /// <param name="m_BlogId"></param>
        /// <returns></returns>
        public Blog GetBlogById(int m_BlogId)
        {
            try
            {
                // Whatever BlogDao returns, null included, is passed through unchanged, so callers
                // must null-check.
                BlogDao blogDao = new BlogDao(DBContext);
                return blogDao.GetBlogById(m_BlogId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有Blog
        /// </summary>
        /// <returns></returns>
        public IQueryable<Blog> GetAllBlog(BlogFilter filter)
        {
            try
            {
                BlogDao blogDao = new BlogDao(DBContext);
                // The IQueryable is returned as is. If BlogDao defers execution, the query runs
                // when the caller enumerates it, outside this try block, and errors at that point
                // are not logged here.
                return blogDao.GetAllBlog(filter);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlog", className);
                // Null rather than an empty query, so callers must check before enumerating.
                return null;
            }
        }

        /// <summary>
        /// 根据blogId查询应读人数和实际读取人数
        /// </summary>
        /// <param name="blogId"></param>
        /// <returns></returns>
        public int GetBlogReadInfoById(int blogId,int userId, int roleid)
        {
            try
            {
                // Uses BlogDao's parameterless constructor, so this call does not pass the
                // DBContext held by this instance.
                BlogDao blogDao = new BlogDao();
                return blogDao.GetBlogReadInfoById(blogId,userId, roleid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogReadInfoById", className);
                // Returns 0 on failure, which looks the same as a real count of zero.
                return 0;
            }
        }

        /// <summary>
        /// 获得应读人数
        /// </summary>
        /// <param name="blogId"></param>
        /// <param name="userId"></param>
        /// <param name="roleid"></param>
        /// <returns></returns>
        public int GetBlogReadInfo(int blogId, int userId, int roleid)
        {
            try
            {
                // Like GetBlogReadInfoById, this builds its DAO without this instance's DBContext.
                BlogDao blogDao = new BlogDao();
                return blogDao.GetBlogReadInfo(blogId,userId, roleid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogReadInfo", className);
                return 0;
            }
        }

        /// <summary>
        /// 根据blogId找到BlogReadInfo
        /// </summary>
        /// <param name="blogId"></param>
        /// <returns></returns>
        public List<BlogReadInfo> GetBlogReadInfoByBlogId(int blogId)
        {
            try
            {
                // Again built without the instance context, so results come through whatever
                // context that BlogDao constructor sets up.
                BlogDao blogDao = new BlogDao();
                return blogDao.GetBlogReadInfoByBlogId(blogId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogReadInfoByBlogId", className);
                // Returns an empty list rather than null, unlike the other query methods here, so
                // callers can iterate without a null check.
                return new List<BlogReadInfo>();
            }

        }

        /// <summary>
        /// 添加BlogReadinfo
        /// </summary>
        /// <param name="m_BlogReadInfo"></param>
        /// <returns></returns>
        public bool InsertBlogReadInfo(BlogReadInfo m_BlogReadInfo)
        {
            try
            {
                BlogDao blogDao = new BlogDao();
                return blogDao.InsertBlogReadInfo(m_BlogReadInfo);
            }
            catch (Exception ex)
            {
                // Failures are logged under the name GetBlogReadInfo, so log searches for this
                // insert must use that name.
                WriteSysLog.PrintLog(ex.Message, "GetBlogReadInfo", className);
                return false;
            }
        }

        /// <summary>
        /// 删除blogReadInfo
        /// </summary>
        /// <param name="m_BlogReadInfoId"></param>
        /// <returns></returns>
        public bool DeleteBlogReadInfo(int m_BlogReadInfoId)
        {
            try
            {
                // Uses the instance's DBContext again, unlike the other read-info methods above.
                BlogDao blogDao = new BlogDao(DBContext);
                return blogDao.DeleteBlogReadInfo(m_BlogReadInfoId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlogReadInfo", className);
                return false;
            }

        }

    }
}
