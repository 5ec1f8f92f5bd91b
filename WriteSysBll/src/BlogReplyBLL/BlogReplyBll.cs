/*
 * Business layer for blog replies: most public methods create a BlogReplyDao over the instance's
 * DBContext, forward their arguments and return the DAO result. On an exception they log the
 * message with a method label and the class name, then return false or null. The context is set by
 * a constructor and reused by every DAO one instance creates. The bulk delete alone works on the
 * context directly: it fetches a user's replies through the DAO, then deletes and saves them one
 * by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.ReplyListDao;
using WriteSysDao.BlogReplyDAO;

using WriteSysUtil;
using WriteSysEntity.DBManager;
using System.Web;

namespace WriteSysBll.BlogReplyBLL
{
    /// <summary>
    /// 评论列表管理--业务层
    /// </summary>
    public class BlogReplyBll
    {
        #region Header

        private const string className = "BlogReplyBll";
        /// <summary>
        /// Set only in the constructors; every DAO this class creates is given this same instance.
        /// </summary>
        private WriteSysEntities DBContext;

        public BlogReplyBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lets a caller pass a context already used by other BLL objects, so their DAO calls all
        /// run against one context.
        /// </summary>
        public BlogReplyBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }



        #endregion

        /// <summary>
        /// 增加评论
        /// </summary>
        /// <param name="m_BlogReply"></param>
        /// <returns></returns>
        public bool InsertBlogReply(BlogReply m_BlogReply)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                return mBlogReplyDao.InsertBlogReply(m_BlogReply);
            }
            catch (Exception ex)
            {
                // False stands for both a false DAO result and a caught exception, and only
                // ex.Message is written to the log.
                WriteSysLog.PrintLog(ex.Message, "InsertBlogReply", className);
                return false;
            }
        }
        public bool UpdateBlogReply(BlogReply m_BlogReply)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                return mBlogReplyDao.UpdateBlogReply(m_BlogReply);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateBlogReply", className);
                return false;
            }
        }
        public bool DeleteBlogReply(int m_BlogReplyId)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                return mBlogReplyDao.DeleteBlogReply(m_BlogReplyId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteBlogReply", className);
                return false;
            }
        }
        public BlogReply GetBlogReplyById(int m_BlogReplyId)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                return mBlogReplyDao.GetBlogReplyById(m_BlogReplyId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetBlogReplyById", className);
                // A null may come from this catch or from the DAO itself, so callers check for
                // null either way.
                return null;
            }
        }
        /// <summary>
        /// 获得主评论列表
        /// </summary>
        /// <param name="blogId"></param>
        /// <returns></returns>
        public List<BlogReply> GetAllBlogReply(int blogId)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                return mBlogReplyDao.GetAllBlogReply(blogId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogReply", className);
                return null;
            }
        }
        /// <summary>
        /// 获得用户相关的所有评论
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public IQueryable<BlogReply> getAllBlogReplyByUserId(int roleId, int userId)
        {
            try
            {
                BlogReplyDao mBlogReplyDao = new BlogReplyDao(DBContext);
                // Arguments go in roleId, userId order, and any exception raised only when the
                // caller enumerates the returned query falls outside this try block.
                return mBlogReplyDao.getAllBlogReplyByUserId(roleId, userId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogReply", className);
                return null;
            }
        }
        /// <summary>
        /// 删除评论
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool delAllBlogReplyByUserId(int roleId, int userId)
        {
            try
            {
                BlogReplyDao blogReplyDao = new BlogReplyDao(DBContext);
                blogReplyDao.getAllBlogReplyByUserId(roleId, userId);
                // ToList materializes the matches before any delete, so the loop does not iterate
                // the live query while rows are being removed.
                List<BlogReply> mBlogReplyList = blogReplyDao.getAllBlogReplyByUserId(roleId, userId).ToList<BlogReply>();
                        foreach (BlogReply blogReply in mBlogReplyList)
                        {
                            // Each reply is removed and saved on its own, so if a later save
                            // throws, replies already saved stay deleted yet false is returned.
                            // When nothing matches, the loop does nothing and true is returned.
                            DBContext.DeleteObject(blogReply);
                            DBContext.SaveChanges();
                        }
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllBlogReply", className);
                return false;
            }
        }

        
    }
}
