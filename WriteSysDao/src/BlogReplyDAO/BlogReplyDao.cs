/*
 * Reads and writes BlogReply rows through an Entity Framework object context held in one field.
 * Every method runs inside a try block that logs the message, its own method name and the class
 * name through WriteSysLog, then rethrows. Writes end in SaveChanges and return true only when at
 * least one entry was written. Single-row lookups use First, so a missing id throws
 * InvalidOperationException instead of returning null. Reads either materialize a list or return
 * an IQueryable that runs later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;


namespace WriteSysDao.BlogReplyDAO
{
    public  class BlogReplyDao
    {
        private const string className = "BlogReplyDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// Gets the shared context from DBContextManager. Any exception here is discarded and
        /// DBContext stays null, so each later call then throws inside its own try block and is
        /// logged there.
        /// </summary>
        public BlogReplyDao()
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
        /// Lets a caller hand one context to several DAOs so that they all track the same entities.
        /// </summary>
        public BlogReplyDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public bool InsertBlogReply(BlogReply m_BlogReply)
        {
            try
            {
                DBContext.AddToBlogReply(m_BlogReply);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertBlogReply", className);
                throw ex;
            }
        }

        /// <summary>
        /// Only BlogReplyContent is copied from the argument onto the tracked row found by
        /// BlogReplyId. The argument itself is never attached, so other fields changed on it are
        /// not saved.
        /// </summary>
        public bool UpdateBlogReply(BlogReply m_BlogReply)
        {
            try
            {
                var blogReply = DBContext.BlogReply.First(p => p.BlogReplyId == m_BlogReply.BlogReplyId);
                blogReply.BlogReplyContent = m_BlogReply.BlogReplyContent;
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateBlogReply", className);
                throw ex;
            }
        }

        public bool DeleteBlogReply(int m_BlogReplyId)
        {
            try
            {
                var blogReply = DBContext.BlogReply.First(p => p.BlogReplyId == m_BlogReplyId);
                DBContext.BlogReply.DeleteObject(blogReply);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlogReply", className);
                throw ex;
            }
        }

        public BlogReply GetBlogReplyById(int m_BlogReplyId)
        {
            try
            {
                var list = from m in DBContext.BlogReply
                           where m.BlogReplyId == m_BlogReplyId
                           select m;
                BlogReply m_userroleright = list.First();
                return m_userroleright;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogReplyById", className);
                throw ex;
            }
        }
        /// <summary>
        /// ToList runs the query here, so a blog with no replies yields an empty list rather than
        /// an exception.
        /// </summary>
        public List<BlogReply> GetAllBlogReply(int blogId)
        {
            try
            {
                var list = from m in DBContext.BlogReply
                           where m.BlogId == blogId
                           select m;

                var BlogReplyList = list.ToList();
                return BlogReplyList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogReply", className);
                throw ex;
            }
        }
        /// <summary>
        /// The query is returned unexecuted and runs when the caller enumerates it, so errors
        /// raised at that point do not pass through this catch block.
        /// </summary>
        public IQueryable<BlogReply> getAllBlogReplyByUserId(int roleId, int userId)
        {
            try
            {
                var list = from m in DBContext.BlogReply
                           where m.SysUserId == userId && m.RoleId == roleId
                           select m;

                return list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogReply", className);
                throw ex;
            }
        }
    }
}
