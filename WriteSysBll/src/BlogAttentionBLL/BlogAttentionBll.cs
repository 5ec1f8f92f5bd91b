/*
 * Wraps a BlogAttentionDao so callers can delete, insert and query BlogAttention rows without
 * handling exceptions themselves. The constructor gets a WriteSysEntities context once from
 * DBContextManager and keeps it in DBContext. Each method then builds a fresh DAO over that same
 * context, forwards its arguments and returns the DAO's result. Any exception is caught, its
 * message is logged through WriteSysLog with the method name and className, and a fallback of
 * false, null or 0 is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.BlogAttentionDAO;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysBll.BlogAttentionBLL
{
    public class BlogAttentionBll
    {
        const string className = "BlogAttentionBll";
        WriteSysEntities DBContext;

        /// <summary>
        /// If GetDBContext throws, the exception is discarded and DBContext stays null, so the
        /// constructor itself never fails and every later method hands null to the DAO.
        /// </summary>
        public BlogAttentionBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }


        /// <summary>
        /// 删除博客评论表
        /// </summary>
        /// <param name="m_BlogAttentionId"></param>
        /// <returns></returns>
        public bool DeleteBlogAttention(int m_BlogAttentionId)
        {
            try
            {
                // Only DBContext lives between calls, so every DAO built by one BlogAttentionBll
                // instance shares a single context.
                BlogAttentionDao BlogAttentionDao = new BlogAttentionDao(DBContext);
                return BlogAttentionDao.DeleteBlogAttention(m_BlogAttentionId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteBlogAttention", className);
                // A false here is the same value the DAO returns for its own failure, so the
                // caller cannot tell a caught exception from an unsuccessful delete.
                return false;
            }
        }
        /// <summary>
        /// 插入博客评论表
        /// </summary>
        /// <param name="m_BlogAttention"></param>
        /// <returns></returns>
        public bool InsertBlogAttention(BlogAttention m_BlogAttention)
        {
            try
            {
                BlogAttentionDao BlogAttentionDao = new BlogAttentionDao(DBContext);
                return BlogAttentionDao.InsertBlogAttention(m_BlogAttention);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertBlogAttention", className);
                return false;
            }
        }
        /// <summary>
        /// 模糊查询博客评论列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<BlogAttention> GetBlogAttentions(BlogAttentionFilter filter)
        {
            try
            {
                BlogAttentionDao BlogAttentionDao = new BlogAttentionDao(DBContext);
                return BlogAttentionDao.GetBlogAttentions(filter);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetBlogAttentions", className);
                // Failure gives null rather than an empty list, so callers must check for null
                // before iterating.
                return null;
            }
        }
        /// <summary>
        /// 博客评论数量
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int GetBlogAttention(BlogAttentionFilter filter)
        {
            try
            {
                BlogAttentionDao BlogAttentionDao = new BlogAttentionDao(DBContext);
                return BlogAttentionDao.GetBlogAttention(filter);
            }
            catch (Exception e)
            {
                // The log tag reads GetBlogAttentions, the same as the list query, so the log
                // alone does not show which of the two methods failed.
                WriteSysLog.PrintLog(e.Message, "GetBlogAttentions", className);
                // A count of 0 is also a real result, so a failed query looks the same as no
                // matching rows.
                return 0;
            }
        }
        /// <summary>
        /// Returns the filtered query itself rather than a list; any database work deferred until
        /// the caller enumerates it runs outside this try block, so its exceptions are neither
        /// caught nor logged here.
        /// </summary>
        public IQueryable<BlogAttention> GetBlogAttentionByFilter(BlogAttentionFilter filter)
        {
            try
            {
                BlogAttentionDao BlogAttentionDao = new BlogAttentionDao(DBContext);
                return BlogAttentionDao.GetBlogAttentionByFilter(filter);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetBlogAttentions", className);
                return null;
            }
        }
    }
}
