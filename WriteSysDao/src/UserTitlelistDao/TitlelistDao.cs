/*
 * Manages Titlelist rows, which replylist rows point to through title_id, through a
 * WriteSysEntities context. The context comes either from DBContextManager or from the caller, and
 * each method saves through that one context. Writes return true when at least one row was
 * affected, lookups by id throw when nothing matches, and list queries come back unexecuted as
 * IQueryable filtered by role, user and kind. Errors are logged with this class name and thrown
 * again.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.UserTitlelistDao
{
    public class TitlelistDao
    {
        #region Variables
        private const string className = "TitlelistDao";
        private WriteSysEntities DBContext;
        #endregion

        #region Constructors
        public TitlelistDao()
        {
            // If GetDBContext throws, the error is swallowed and DBContext stays null; each later
            // call then fails with a NullReferenceException, which that method logs and rethrows.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            {
            }
        }


        public TitlelistDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region  业务实现
        /// <summary>
        /// 向数据库中插入一条信息记录
        /// </summary>
        /// <param name="m_Titlelist"></param>
        /// <returns></returns>
        public bool InsertTitlelist(Titlelist m_Titlelist)
        {

            try
            {
                DBContext.AddToTitlelist(m_Titlelist);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTitlelist", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新数据库中的一条信息记录
        /// </summary>
        /// <param name="m_Titlelist"></param>
        /// <returns></returns>
        public bool UpdateTitlelist(Titlelist m_Titlelist)
        {
            try
            {
                // The row is loaded through First, which throws when the id is missing. Only the
                // listed fields are copied from the passed object; others such as kind_id, RoleId
                // and SysUserId keep their stored values.
                Titlelist titlelist = DBContext.Titlelist.First(p => p.title_id == m_Titlelist.title_id);
                titlelist.title_content = m_Titlelist.title_content;
                titlelist.title_state = m_Titlelist.title_state;
                titlelist.title_image = m_Titlelist.title_image;
                titlelist.title_type = m_Titlelist.title_type;
                titlelist.title_upfile = m_Titlelist.title_upfile;
                titlelist.title_uptime = m_Titlelist.title_uptime;
                titlelist.accessories = m_Titlelist.accessories;
                titlelist.click_count = m_Titlelist.click_count;
                titlelist.reply_count = m_Titlelist.reply_count;
                titlelist.reply_endtime = m_Titlelist.reply_endtime;
                titlelist.titile_Picture = m_Titlelist.titile_Picture;
                titlelist.title = m_Titlelist.title;
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTitlelist", className);
                throw ex;
            }
        }

        /// <summary>
        ///  删除数据库中的一条信息记录
        /// </summary>
        /// <param name="m_TitlelistId"></param>
        public bool DeleteTitlelist(int m_TitlelistId)
        {
            try
            {
                // Loading the title first makes a missing id throw before any reply is touched.
                Titlelist titlelist = DBContext.Titlelist.First(p => p.title_id == m_TitlelistId);
                //思路：先删除掉与用户提问相关联的评论记录，然后再删除掉用户提问这条记录。
                var belongToTitlelist = from m in DBContext.replylist where m.title_id == m_TitlelistId select m;
                // Count() sends its own query and the foreach runs the query again; the replies
                // are only marked for deletion here and reach the database together with the title
                // in the single SaveChanges below, so iCount counts the replies plus the title.
                if (belongToTitlelist != null && belongToTitlelist.Count() > 0)
                {
                    foreach (var m in belongToTitlelist)
                    {
                        DBContext.DeleteObject(m);
                    }
                }
                DBContext.DeleteObject(titlelist);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTitlelist", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据编号Id获取数据库中对应编号Id的信息记录
        /// </summary>
        /// <param name="m_TitlelistId"></param>
        /// <returns></returns>
        public Titlelist GetTitlelistById(int m_TitlelistId)
        {
            try
            {
                var query = from m in DBContext.Titlelist where m.title_id == m_TitlelistId select m;
                // First throws InvalidOperationException when no row has this id, so a missing id
                // ends in a logged and rethrown exception instead of a null return.
                Titlelist finalResult = query.First();
                return finalResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTitlelistById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据角色和用户获取数据库中的信息记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<Titlelist> GetTitlelist(int roleid, int userid)
        {
            try
            {
                // Returned unexecuted; the caller's enumeration runs the SQL, so errors there
                // bypass this catch. All three GetTitlelist overloads log failures under the name
                // GetAllTitlelist.
                var query = from m in DBContext.Titlelist where m.RoleId == roleid && m.SysUserId == userid select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTitlelist", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据不同的角色分页显示问题栏目
        /// </summary>
        /// <param name="roleid"></param>
        /// <param name="userid"></param>
        /// <param name="kindid"></param>
        /// <returns></returns>
        public IQueryable<Titlelist> GetTitlelist(int roleid, int userid, int kindid)
        {
            try
            {
                // Narrows the role-and-user filter to one kind_id as well; all three conditions
                // must hold.
                var query = from m in DBContext.Titlelist where m.RoleId == roleid && m.SysUserId == userid && m.kind_id == kindid select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTitlelist", className);
                throw ex;
            }
        }

        /// <summary>
        /// 显示问题
        /// </summary>
        /// <param name="kindid"></param>
        /// <returns></returns>
        public IQueryable<Titlelist> GetTitlelist(int kindid)
        {
            try
            {
                // Filters on kind_id alone, so titles of every role and user in that kind are
                // returned.
                var query = from m in DBContext.Titlelist where m.kind_id == kindid select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTitlelist", className);
                throw ex;
            }
        }
        #endregion
    }
}
