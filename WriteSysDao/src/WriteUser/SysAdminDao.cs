/*
 * Creates, updates, deletes and looks up SysAdmin rows through an Entity Framework context, which
 * comes either from DBContextManager or from the caller. Each write applies its change to the
 * context and then calls SaveChanges. A write reports true only when at least one row was
 * affected. Every failure is logged with the method name and this class's name, then rethrown. The
 * lookups by name or ID use First, so a missing row raises an exception rather than returning
 * null. GetAllSysAdmin returns a deferred query that stays tied to the same context.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteUser
{
    public class SysAdminDao
    {
        /// <summary>
        /// Passed to WriteSysLog with each method name so log entries show where an error came
        /// from.
        /// </summary>
        private const string className = "SysAdminDao";
        /// <summary>
        /// Shared by all methods. SaveChanges commits every pending change tracked by this context,
        /// including changes made through other DAOs that share it.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// Any exception from GetDBContext is discarded here, which leaves DBContext null.
        /// </summary>
        public SysAdminDao()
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
        /// Lets several DAOs work against one context, so their changes are committed together by a
        /// single SaveChanges.
        /// </summary>
        public SysAdminDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加一个系统管理员
        /// </summary>
        /// <param name="m_SysAdmin">系统管理员实体</param>
        public bool InsertSysAdmin(SysAdmin m_SysAdmin)
        {
            try
            {
                // AddToSysAdmin only queues the insert; nothing reaches the database until
                // SaveChanges runs.
                DBContext.AddToSysAdmin(m_SysAdmin);
                int reNum = DBContext.SaveChanges();
                // SaveChanges returns the number of entries written, so 1 or more means the insert
                // took effect.
                if (reNum >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSysAdmin", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新一个系统管理员
        /// </summary>
        /// <param name="m_SysAdmin">系统管理员实体</param>
        public bool UpdateSysAdmin(SysAdmin m_SysAdmin)
        {
            try
            {
                // First throws when no admin has this SysUserID; that exception is logged and
                // rethrown. The stored entity is loaded and tracked so the field copies below are
                // seen as modifications.
                var newSysAdmin = DBContext.SysAdmin.First(p => p.SysUserID == m_SysAdmin.SysUserID);
                newSysAdmin.Address = m_SysAdmin.Address;
                newSysAdmin.Birthday = m_SysAdmin.Birthday;
                newSysAdmin.Email = m_SysAdmin.Email;
                newSysAdmin.MobilePhone = m_SysAdmin.MobilePhone;
                newSysAdmin.MSN = m_SysAdmin.MSN;
                newSysAdmin.PostCode = m_SysAdmin.PostCode;
                newSysAdmin.Pwd = m_SysAdmin.Pwd;
                newSysAdmin.QQ = m_SysAdmin.QQ;
                newSysAdmin.RealName = m_SysAdmin.RealName;
                newSysAdmin.SysUserName = m_SysAdmin.SysUserName;
                newSysAdmin.Telphone = m_SysAdmin.Telphone;
                newSysAdmin.UserNo = m_SysAdmin.UserNo;
                newSysAdmin.UserSex = m_SysAdmin.UserSex;
                // If every copied value equals the stored one, EF sees no change and SaveChanges
                // returns 0. The method then returns false even though the admin exists.
                int reNum = DBContext.SaveChanges();
                if (reNum >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSysAdmin", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除一个系统管理员
        /// </summary>
        /// <param name="m_SysAdminId">系统管理员ID</param>
        public bool DeleteSysAdmin(int m_SysAdminId)
        {
            try
            {
                // An unknown ID makes First throw; the method does not return false in that case.
                var newSysAdmin = DBContext.SysAdmin.First(p => p.SysUserID == m_SysAdminId);
                DBContext.DeleteObject(newSysAdmin);
                int reNum = DBContext.SaveChanges();
                if (reNum >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSysAdmin", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获得一个系统管理员
        /// </summary>
        /// <param name="uName">系统管理员用户名</param>
        public SysAdmin GetSysAdmin(string uName)
        {
            try
            {
                // The query only runs when First executes it, and First throws if no admin has
                // this user name.
                var sysAdmin = from m in DBContext.SysAdmin where m.SysUserName == uName select m;
                return sysAdmin.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSysAdmin", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据系统管理员ID获得一个系统管理员
        /// </summary>
        /// <param name="m_SysAdminId">系统管理员ID</param>
        public SysAdmin GetSysAdminById(int m_SysAdminId)
        {
            try
            {

                var sysAdmin = from m in DBContext.SysAdmin where m.SysUserID == m_SysAdminId select m;
                return sysAdmin.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSysAdminById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获得所有的系统管理员
        /// </summary>
        public IQueryable<SysAdmin> GetAllSysAdmin()
        {
            try
            {
                // Returned unexecuted. The caller enumerates it later, which needs the context to
                // still be usable.
                var sysAdmin = from m in DBContext.SysAdmin select m;
                return sysAdmin;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSysAdmin", className);
                throw ex;
            }
        }
    }
}
