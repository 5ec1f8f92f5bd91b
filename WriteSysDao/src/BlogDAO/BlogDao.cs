/*
 * Data access for blog posts and their read permissions through one Entity Framework context held
 * by each instance, taken from DBContextManager or handed in by the caller. Writes stage a change
 * on the context, call SaveChanges once, and report true when at least one row was written.
 * Lookups either return a deferred query for the caller to enumerate or run a count or list at
 * once. Most failures are logged with the method and class name and rethrown, but the two
 * permission counts return 0 and the permission list returns an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.BlogDAO
{
    public class BlogDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog with the method name so each log entry names where it
        /// came from.
        /// </summary>
        private const string className = "BlogDao";
        private WriteSysEntities DBContext;
        /// <summary>
        /// Any exception from GetDBContext is swallowed, leaving DBContext null; every later call
        /// then fails inside its own try block and is logged like any other error.
        /// </summary>
        public BlogDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 通过传入的上下文插入数据
        /// </summary>
        /// <param name="mDBContext"></param>
        public BlogDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入微博信息
        /// </summary>
        /// <param name="m_Blog"></param>
        /// <returns></returns>
        public bool InsertBlog(Blog m_Blog)
        {
            try
            {
                DBContext.AddToBlog(m_Blog);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "InsertBlog", className);
                throw exc;
            }
        }

        /// <summary>
        /// 更新微博信息
        /// </summary>
        /// <param name="m_Blog"></param>
        /// <returns></returns>
        public bool UpdateBlog(Blog m_Blog)
        {
            try
            {
                Blog blog = DBContext.Blog.First(p => p.BlogId == m_Blog.BlogId);
                blog.BlogContent = m_Blog.BlogContent;

                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "UpdateBlog", className);
                throw exc;
            }
        }

        /// <summary>
        /// 删除微博信息
        /// </summary>
        /// <param name="m_BlogId"></param>
        /// <returns></returns>
        public bool DeleteBlog(int m_BlogId)
        {
            try
            {

                Blog blog = DBContext.Blog.First(p => p.BlogId == m_BlogId);
                // Its reads and replies name it (foreign keys without cascade): they go with it.
                foreach (BlogReadInfo r in DBContext.BlogReadInfo.Where(r => r.BlogId == m_BlogId).ToList()) DBContext.DeleteObject(r);
                foreach (BlogReply r in DBContext.BlogReply.Where(r => r.BlogId == m_BlogId).ToList()) DBContext.DeleteObject(r);
                DBContext.DeleteObject(blog);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "DeleteBlog", className);
                throw exc;
            }
        }

        /// <summary>
        /// 根据微博Id获得微博信息
        /// </summary>
        /// <param name="m_BlogId">微博Id</param>
        /// <returns></returns>
        public Blog GetBlogById(int m_BlogId)
        {
            try
            {
                IQueryable<Blog> blog = DBContext.Blog.Where(m => m.BlogId == m_BlogId);
                return blog.First();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetBlogById", className);
                throw exc;
            }
        }

        /// <summary>
        /// 获得微博信息
        /// </summary>
        /// <returns></returns>
        public IQueryable<Blog> GetAllBlog(BlogFilter filter)
        {
            try
            {
                IQueryable<Blog> blog = DBContext.Blog.Select(m => m);
                int userid = filter.UserId;
                int roleid = filter.RoleId;
                int typeId = filter.CategoryId;
                int isShaer = filter.ifShare;
                if (roleid != 0)
                {
                    blog = blog.Where(m => m.RoleId == roleid);
                }
                if (blog.Count() > 0 && userid != 0)
                {
                    blog = blog.Where(m => m.SysUserId == userid);
                }
                if (blog.Count() > 0 && filter.CategoryId != 0)
                {
                    blog = blog.Where(m => m.BlogCategoryId == typeId);
                }
                if (blog.Count() > 0 && filter.ifShare != 2)
                {
                    blog = blog.Where(m => m.IfShare == isShaer);
                }


                return blog;
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetAllBlog", className);
                throw exc;
            }
        }
        ///<summary>
        ///根据blogId查该用户是否有权限阅读此条微博
        /// </summary>
        /// <param name="blogId"></param>
        /// <param name="userId"></param>
        /// <param name="roleid"></param>
        /// <returns></returns>
        public int GetBlogReadInfoById(int blogId, int userId, int roleid)
        {
            try
            {
                IQueryable<BlogReadInfo> blog = DBContext.BlogReadInfo.Where(a=>a.Blog.RoleId==roleid&&a.Blog.SysUserId==userId);
                if (blogId != 0 && blog.Count() > 0)
                {
                    blog = blog.Where(m => m.BlogId == blogId);
                }
                
               return blog.Count();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetBlogReadInfoById", className);
                return 0;
            }
        }
        /// <summary>
        /// Same as GetBlogReadInfoById but matches the read row's own RoleId and SysUserId. With
        /// read rows for user 3, role 2 on blogs 7 and 9, (7, 3, 2) gives 1 and (0, 3, 2) gives 2.
        /// </summary>
        public int GetBlogReadInfo(int blogId, int userId, int roleid)
        {
            try
            {
                IQueryable<BlogReadInfo> blog = DBContext.BlogReadInfo.Where(a => a.RoleId == roleid && a.SysUserId == userId);
                if (blogId != 0 && blog.Count() > 0)
                {
                    blog = blog.Where(m => m.BlogId == blogId);
                }
                
               return blog.Count();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetBlogReadInfo", className);
                return 0;
            }
        }
        /// <summary>
        /// 插入微博权限
        /// </summary>
        /// <param name="m_BlogReadInfo"></param>
        /// <returns></returns>
        public bool InsertBlogReadInfo(BlogReadInfo m_BlogReadInfo)
        {
            try
            {
                DBContext.AddToBlogReadInfo(m_BlogReadInfo);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "InsertBlogReadInfo", className);
                throw exc;
            }
        }
        /// <summary>
        /// 根据微博Id获得微博权限
        /// </summary>
        /// <param name="blogId">微博Id</param>
        /// <returns></returns>
        public List<BlogReadInfo> GetBlogReadInfoByBlogId(int blogId)
        {
            try
            {
                IQueryable<BlogReadInfo> info = DBContext.BlogReadInfo.Where(a => a.BlogId == blogId);
                return info.ToList();
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "GetBlogReadInfo", className);
                return new List<BlogReadInfo>();
            }
        }

        /// <summary>
        /// 删除微博权限
        /// </summary>
        /// <param name="m_BlogReadInfoId"></param>
        /// <returns></returns>
        public bool DeleteBlogReadInfo(int m_BlogReadInfoId)
        {
            try
            {

                // Looks the row up by its own id, so this removes only that permission row.
                BlogReadInfo blog = DBContext.BlogReadInfo.First(p => p.BlogReadInfoId == m_BlogReadInfoId);
                DBContext.DeleteObject(blog);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                WriteSysLog.PrintLog(exc.Message, "DeleteBlog", className);
                throw exc;
            }
        }
    }
}
