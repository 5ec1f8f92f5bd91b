/*
 * Business layer for replylist comment rows: each public method wraps a ReplyListDao built over
 * the instance's DBContext and forwards its arguments unchanged. On an exception it logs the
 * message with a method label and the class name, then returns false or null. Reads return either
 * a single row or an IQueryable that the caller composes and enumerates later. The context is
 * chosen at construction and reused by every DAO this instance makes.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.ReplyListDao;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteSent;

namespace WriteSysBll.UserReplyListBll
{
    /// <summary>
    /// 评论列表管理--业务层
    /// </summary>
    public class ReplyListBll
    {
        #region Header

        private const string className = "ReplyListBll";
        private WriteSysEntities DBContext;

        public ReplyListBll()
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
        /// Lets callers pass a context shared with other BLL objects.
        /// </summary>
        public ReplyListBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }



        #endregion

        /// <summary>
        /// 增加评论
        /// </summary>
        /// <param name="m_replylist"></param>
        /// <returns></returns>
        public bool Insertreplylist(replylist m_replylist)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                // The DAO's true or false is returned unchanged, and a thrown exception also
                // yields false, so false alone does not say which happened.
                return mReplyListDao.InsertReplyList(m_replylist);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Insertreplylist", className);
                return false;
            }
        }
        public bool Updatereplylist(replylist m_replylist)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                return mReplyListDao.UpdateReplyList(m_replylist);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Updatereplylist", className);
                return false;
            }
        }
        public bool Deletereplylist(int m_replylistId)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                return mReplyListDao.DeleteReplyList(m_replylistId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "Deletereplylist", className);
                return false;
            }
        }
        public replylist GetreplylistById(int m_replylistId)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                // Null is returned from the catch and may also come from the DAO, so callers check
                // for null before using the row.
                return mReplyListDao.GetReplyListById(m_replylistId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetreplylistById", className);
                return null;
            }
        }
        public IQueryable<replylist> GetAllreplylistByUser(int userid,int roleid)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                // Parameter order here is userid then roleid, the reverse of
                // BlogReplyBll.getAllBlogReplyByUserId, and both go to the DAO in that same order.
                return mReplyListDao.GetAllreplylistByUser(userid,roleid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllreplylist", className);
                return null;
            }
        }
        //获得当前文章的所有评论
        public IQueryable<replylist> GetReplylistByTitle(int titleid)
        {
            try
            {
                ReplyListDao mReplyListDao = new ReplyListDao(DBContext);
                // titleid is forwarded as is, and any exception raised only when the caller
                // enumerates the result falls outside this try block.
                return mReplyListDao.GetReplylistByTitle(titleid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllreplylist", className);
                return null;
            }
        }
    }
}
