/*
 * Reads, adds and removes blog attention rows, each linking a source system user and role to an
 * attention user and role, through an Entity Framework object context. The context comes either
 * from DBContextManager or from the caller, and every method works on that one context. Inserts
 * and deletes are therefore committed by its SaveChanges, together with anything else it has
 * pending. Lookups match on the four user and role IDs, either all at once or one side at a time.
 * Failures are logged with WriteSysLog, then rethrown or turned into a default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.BlogAttentionDAO
{
    public class BlogAttentionDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog so each log line names this class.
        /// </summary>
        private const string className = "BlogAttentionDao";

        private WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager.GetDBContext throws, the exception is dropped and DBContext stays
        /// null, so each later call fails inside its own try block and is logged there.
        /// </summary>
        public BlogAttentionDao()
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
        /// Lets callers share one context across DAOs, so their changes are saved by the same
        /// SaveChanges.
        /// </summary>
        public BlogAttentionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// 判断当前当前登录的这个角色 是否在源角色的博客中
        /// </summary>
        /// <returns></returns>
        public int GetBlogAttention(BlogAttentionFilter filter)
        {
            try
            {
                // All four IDs must match; the count is 0 when the pair is not linked, and also
                // when the query throws, since the catch returns 0.
                IQueryable<BlogAttention> BlogAttention_list = from m in DBContext.BlogAttention where m.SrcSysUserID == filter.srcUserId && m.SrcRoleId == filter.srcRoleId && m.AttentionRoleId == filter.attRoleId && m.AttentionSysUserID == filter.attUserId select m;
                return BlogAttention_list.Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogAttention", className);
                return 0;
            }
        }

        /// <summary>
        /// 根据session里的登录信息获得BlogAttention
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IQueryable<BlogAttention> GetBlogAttentionByFilter(BlogAttentionFilter filter)
        {
            try
            {
                // The query is returned without running, so it executes only when the caller
                // enumerates it, outside this try block.
                IQueryable<BlogAttention> BlogAttention_list = from m in DBContext.BlogAttention where m.SrcSysUserID == filter.srcUserId && m.SrcRoleId == filter.srcRoleId && m.AttentionRoleId == filter.attRoleId && m.AttentionSysUserID == filter.attUserId select m;
                return BlogAttention_list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogAttentionByFilter", className);
                return null;
            }
        }
        /// <summary>
        /// 获取博客关注列表
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<BlogAttention> GetBlogAttentions(BlogAttentionFilter filter)
        {
            try
            {
                IQueryable<BlogAttention> BlogAttention_list = from m in DBContext.BlogAttention select m;

                // A zero role ID turns off that side entirely: with srcRoleId 3, srcUserId 7 and
                // attRoleId 0, the result is every row whose source is role 3 and user 7, whatever
                // its target.
                if (filter.srcRoleId != 0)
                {
                    BlogAttention_list = BlogAttention_list.Where(m => m.SrcRoleId == filter.srcRoleId).Where(m => m.SrcSysUserID == filter.srcUserId);
                }

                if (filter.attRoleId != 0)
                {
                    BlogAttention_list = BlogAttention_list.Where(m => m.AttentionRoleId == filter.attRoleId).Where(m => m.AttentionSysUserID == filter.attUserId);
                }


                // ToList runs the query here, so database errors surface inside this method and
                // reach the catch.
                return BlogAttention_list.ToList();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogAttention", className);
                throw ex;
            }
        }

        /// <summary>
        /// 添加博客关注
        /// </summary>
        /// <param name="m_BlogAttention"></param>
        /// <returns></returns>
        public bool InsertBlogAttention(BlogAttention m_BlogAttention)
        {
            try
            {
                DBContext.AddToBlogAttention(m_BlogAttention);

                // SaveChanges returns how many entries it wrote, so true means at least one row
                // was saved.
                int num = DBContext.SaveChanges();
                if (num >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertBlogAttention", className);
                throw ex;
            }
        }


        /// <summary>
        /// 删除博客关注
        /// </summary>
        /// <param name="m_BlogAttentionId"></param>
        /// <returns></returns>
        public bool DeleteBlogAttention(int m_BlogAttentionId)
        {
            try
            {
                // First throws when no row has this ID; that exception is logged and rethrown
                // rather than turned into a false result.
                BlogAttention deleteBlogAttention = (from p in DBContext.BlogAttention where p.BlogAttentionId == m_BlogAttentionId select p).First();

                DBContext.DeleteObject(deleteBlogAttention);

                int num = DBContext.SaveChanges();
                if (num >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlogAttention", className);
                throw ex;
            }
        }
    }
}
