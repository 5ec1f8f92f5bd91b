/*
 * Wraps TitlelistDao so callers can add, change, remove and query title list entries by id, by
 * role and user, by kind, or by all three. Each method makes a new DAO on the context held by this
 * object, forwards one call, and on an exception logs the message under the method name and
 * returns false or null. The context comes either from DBContextManager or from the caller, who
 * can then work on one context shared with other objects.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.UserTitlelistDao;
using WriteSysEntity.DBManager;

namespace WriteSysBll.UserTitlelistBll
{
    public class TitlelistBll
    {
          private const string className = "TitlelistBll";
        /// <summary>
        /// Passed to each TitlelistDao. It is left null when the default constructor's lookup
        /// throws.
        /// </summary>
        private WriteSysEntities DBContext;

        public TitlelistBll()
        {
            // The exception is dropped, so the object is still built, with a null context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public TitlelistBll(WriteSysEntities mDBContext)
        {
            // Stores the given context as is, without the try block of the default constructor, so
            // a null argument is kept unchanged.
            DBContext = mDBContext;
        }

        public bool InsertTitlelist(Titlelist m_Titlelist)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                return mtestResourceDao.InsertTitlelist(m_Titlelist);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTitlelist", className);
                return false;
            }
        }

        public bool UpdateTitlelist(Titlelist m_Titlelist)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                return mtestResourceDao.UpdateTitlelist(m_Titlelist);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTitlelist", className);
                return false;
            }
        }
        public bool DeleteTitlelist(int m_TitlelistId)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                return mtestResourceDao.DeleteTitlelist(m_TitlelistId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTitlelist", className);
                return false;
            }
        }

        public Titlelist GetTitlelistById(int m_TitlelistId)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                // Null comes back both when the DAO returns null and when it throws, so null alone
                // does not tell the caller which happened.
                return mtestResourceDao.GetTitlelistById(m_TitlelistId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTitlelistById", className);
                return null;
            }
        }
        public IQueryable<Titlelist> GetTitlelistByUser(int roleid,int userid)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                // The three list methods call overloads of GetTitlelist, chosen by the arguments
                // passed: (roleid, userid) here, (roleid, userid, kindid) for kind and user, and
                // (kindid) for kind alone.
                return mtestResourceDao.GetTitlelist(roleid, userid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTitlelistByUser", className);
                return null;
            }
        }

        public IQueryable<Titlelist> GetTitlelistByKindAndUser(int roleid, int userid,int kindid)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                // Argument order is role, user, then kind. Swapping the ints still compiles but
                // filters on the wrong fields.
                return mtestResourceDao.GetTitlelist(roleid, userid,kindid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTitlelistByKindAndUser", className);
                return null;
            }
        }

        public IQueryable<Titlelist> GetTitlelistByKind(int kindid)
        {
            try
            {
                TitlelistDao mtestResourceDao = new TitlelistDao(DBContext);
                return mtestResourceDao.GetTitlelist(kindid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTitlelistByKind", className);
                return null;
            }
        }
    }
}
