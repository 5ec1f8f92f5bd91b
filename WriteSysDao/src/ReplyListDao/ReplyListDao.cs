/*
 * Handles replylist rows, which are replies that carry a title_id, a SysUserId and a RoleId. The
 * class inserts, updates and deletes them and looks them up, all over one WriteSysEntities context
 * per instance. Writes commit immediately with SaveChanges and report success as a bool. The two
 * list queries return deferred IQueryable objects that the caller composes and runs. Lookups by
 * reply_id use First, so a missing id throws instead of returning null. Every method logs the
 * exception message with a method name and className, then rethrows.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysDao.ReplyListDao
{
    /// <summary>
    /// ReplyList数据访问接口
    /// </summary>
    public class ReplyListDao
    {
        #region 基础数据
        private const string className = "ReplyListDao";
        private WriteSysEntities DBContext;
        #endregion
        #region 构造函数
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public ReplyListDao()
        {
            try
            {
                // If this throws, the exception is swallowed and DBContext stays null, so each
                // later method fails inside its try and is logged there.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
                //数据库上下文获取失败
            }
        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="mDBContext">实体对象</param>
        public ReplyListDao(WriteSysEntities mDBContext)
        {
            // A context shared with other DAOs means SaveChanges here commits their pending
            // changes too.
            this.DBContext = mDBContext;
        }
        #endregion

        #region 添加
        /// <summary>
        /// 功能：添加记录
        /// </summary>
        /// <param name="m_ReplyList">ReplyList实体对象</param>
        /// <returns>是否添加成功并返回添加状态</returns>
        public bool InsertReplyList(replylist m_ReplyList)
        {
            try
            {
                // The reply is only queued as Added until SaveChanges writes it.
                this.DBContext.AddToreplylist(m_ReplyList);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertReplyList", className);
                throw ex;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 功能：修改原有记录
        /// </summary>
        /// <param name="m_ReplyList">ReplyList实体对象</param>
        /// <returns>是否修改成功并返回修改状态</returns>
        public bool UpdateReplyList(replylist m_ReplyList)
        {
            try
            {
                // Loads the tracked row by reply_id. First throws when no row has that id, so a
                // missing reply ends in log-and-rethrow rather than a false return.
                var ReplyList = this.DBContext.replylist.First(p => p.reply_id == m_ReplyList.reply_id);
                // Only time, image and content are copied from the argument. title_id, SysUserId,
                // RoleId and any other columns keep their stored values.
                ReplyList.reply_time = m_ReplyList.reply_time;
                ReplyList.reply_image = m_ReplyList.reply_image;
                ReplyList.reply_content = m_ReplyList.reply_content;
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateReplyList", className);
                throw ex;
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 功能：删除记录
        /// </summary>
        /// <param name="m_ReplyListId">m_ReplyListId</param>
        /// <returns>是否删除成功并返回删除状态</returns>
        public bool DeleteReplyList(int m_ReplyListId)
        {
            try
            {
                // The row must be loaded first so that DeleteObject has a tracked entity to mark.
                // First throws when no reply has the id.
                var ReplyList = this.DBContext.replylist.First(p => p.reply_id == m_ReplyListId);
                this.DBContext.DeleteObject(ReplyList);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteReplyList", className);
                throw ex;
            }
        }
        #endregion

        #region 按ID获取对象
        /// <summary>
        /// 按ID获取对象
        /// </summary>
        /// <param name="m_ReplyListId">m_ReplyListId</param>
        /// <returns>ReplyList</returns>
        public replylist GetReplyListById(int m_ReplyListId)
        {
            try
            {
                // Where followed by First is one query that returns the first match. No match
                // throws InvalidOperationException, which is logged and rethrown.
                var ReplyList = DBContext.replylist.Where(
                    m => m.reply_id == m_ReplyListId
                    ).First();
                return ReplyList;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetReplyListById", className);
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// 功能：按查询获取实体对象
        /// </summary>
        /// <param name="titleId">查询条件</param>
        /// <returns>IQueryable ReplyList</returns>
        public IQueryable<replylist> GetReplylistByTitle(int titleId)
        {
            try
            {
                // Deferred: the query runs when the caller enumerates it, so errors at that point
                // escape this catch.
                var ReplyLists = DBContext.replylist.Where(m => m.title_id == titleId);
                return ReplyLists;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllReplyList", className);
                throw ex;
            }
        }

        /// <summary>
        /// 功能：按用户获取用户能够回复的实体对象
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="roleid">角色ID</param>
        /// <returns>IQueryable ReplyList</returns>
        public IQueryable<replylist> GetAllreplylistByUser(int userid,int roleid)
        {
            try
            {
                // Both conditions must hold, so a reply by the same user under a different role is
                // not returned.
                var ReplyLists = DBContext.replylist.Where(m => m.SysUserId == userid&&m.RoleId==roleid);
                return ReplyLists;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllReplyList", className);
                throw ex;
            }
        }
    }
}
