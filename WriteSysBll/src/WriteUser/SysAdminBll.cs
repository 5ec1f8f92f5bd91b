/*
 * Wraps SysAdminDao so callers can insert, update, delete and look up system administrator records
 * by user name or id, or list them all. Every method builds a DAO on the instance's DBContext.
 * Exceptions are converted into a log line plus false or null, so callers see no exceptions from
 * these methods. The context is taken from DBContextManager or supplied through the second
 * constructor.
 */
using System;
using System.Linq;
using WriteSysDao.WriteUser;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;


namespace WriteSysBll.WriteUser
{
    public class SysAdminBll
    {
        private const string className = "SysAdminBll";
        /// <summary>
        /// Context handed to each SysAdminDao. It is null if the default constructor's lookup
        /// threw.
        /// </summary>
        WriteSysEntities DBContext;
        public SysAdminBll()
        {
            // Construction completes even when no context can be obtained; the exception is
            // discarded.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the supplied context unchecked, letting this object share it with other Bll
        /// objects.
        /// </summary>
        public SysAdminBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }



        /// <summary>
        /// 插入SysAdmin信息
        /// </summary>
        /// <param name="m_SysAdmin">SysAdmin实例</param>
        /// <returns>操作是否成功</returns>
        public bool InsertSysAdmin(SysAdmin m_SysAdmin)
        {
            // False comes back either from the DAO or from the catch block, and the two are not
            // distinguished.
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                return suDao.InsertSysAdmin(m_SysAdmin);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSysAdmin", className);
                return false;
            }
        }

        /// <summary>
        /// 修改SysAdmin
        /// </summary>
        /// <param name="m_SysAdmin">SysAdmin实例</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateSysAdmin(SysAdmin m_SysAdmin)
        {
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                // The entity is forwarded unchanged; how the row to update is found is up to
                // SysAdminDao.
                return suDao.UpdateSysAdmin(m_SysAdmin);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSysAdmin", className);
                return false;
            }
        }
        /// <summary>
        /// 删除SysAdmin信息
        /// </summary>
        /// <param name="m_SysAdminId">SysAdmin编号</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteSysAdmin(int m_SysAdminId)
        {
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                return suDao.DeleteSysAdmin(m_SysAdminId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSysAdmin", className);
                return false;
            }
        }

        /// <summary>
        /// 查询SysAdmin信息
        /// </summary>
        /// <param name="uName">SysAdmin用户名</param>
        /// <returns>SysAdmin实例</returns>
        public SysAdmin GetSysAdmin(string uName)
        {
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                // The user name is forwarded unchanged; matching rules belong to SysAdminDao.
                return suDao.GetSysAdmin(uName);
            }
            catch (Exception ex)
            {
                // Failures are logged under the name GetTeacher, so search the log by that string.
                WriteSysLog.PrintLog(ex.Message, "GetTeacher", className);
                return null;
            }
        }

        public SysAdmin GetSysAdminById(int m_SysAdminId)
        {
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                // Returns whatever the DAO finds for the id, null included.
                return suDao.GetSysAdminById(m_SysAdminId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSysAdminById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有SysAdmin信息，返回信息列表
        /// </summary>
        /// <returns>SysAdmin列表</returns>
        public IQueryable<SysAdmin> GetAllSysAdmin()
        {
            try
            {
                SysAdminDao suDao = new SysAdminDao(DBContext);
                // The returned query is not executed here if the DAO defers it.
                return suDao.GetAllSysAdmin();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSysAdmin", className);
                // Null on failure, so callers must check before enumerating.
                return null;
            }
        }

    }
}
