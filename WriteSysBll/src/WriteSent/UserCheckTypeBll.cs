/*
 * Forwards create, update, delete and lookup calls for UserCheckType records to UserCheckTypeDao.
 * Each call builds a new DAO over the WriteSysEntities context held by this object. Any exception
 * is logged with the method label and class name and becomes false for writes or null for reads,
 * so callers must check return values.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteSent;


namespace WriteSysBll.WriteSent
{
    public class UserCheckTypeBll
    {
        private const string className = "UserCheckTypeBll";
        /// <summary>
        /// Context passed to each UserCheckTypeDao. It is null when the parameterless constructor
        /// failed to obtain one.
        /// </summary>
        private WriteSysEntities DBContext;
        public UserCheckTypeBll()
        {
            // Exceptions from the context lookup are swallowed without logging.
            try { DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        public UserCheckTypeBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

             //添加用户自定义类型
        public bool InsertUserCheckType(UserCheckType m_UserCheckType)
        {
            try
            {
                UserCheckTypeDao userchecktypedao = new UserCheckTypeDao(DBContext);
                // The DAO's flag is returned directly; false also stands for an exception caught
                // below.
                return userchecktypedao.InsertUserCheckType(m_UserCheckType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "InsertUserCheckType", className); return false; }
        }

             //更新用户自定义类型
        public bool UpdateUserCheckType(UserCheckType m_UserCheckType)
        {
            try
            {
                UserCheckTypeDao userchecktypedao = new UserCheckTypeDao(DBContext);
                return userchecktypedao.UpdateUserCheckType(m_UserCheckType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "UpdateUserCheckType", className); return false; }
        }

             //删除用户自定义类型
        public bool DeleteUserCheckType(int m_UserCheckTypeId)
        {
            try
            {
                UserCheckTypeDao userchecktypedao = new UserCheckTypeDao(DBContext);
                // Deletes by the record's ID; the result is the DAO's flag, or false after a
                // logged exception.
                return userchecktypedao.DeleteUserCheckType(m_UserCheckTypeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteUserCheckType", className); return false; }
        }

            //按照用户自定义类型id检索
        public UserCheckType GetUserCheckTypeById(int m_UserCheckTypeId)
        {
            try
            {
                UserCheckTypeDao userchecktypedao = new UserCheckTypeDao(DBContext);
                // Null means either the DAO returned null for this ID or an exception was logged.
                return userchecktypedao.GetUserCheckTypeById(m_UserCheckTypeId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetUserCheckTypeById", className); return null; }
        }

              //检索全部用户自定义类型
        public IQueryable<UserCheckType> GetAllUserCheckType()
        {
            try
            {
                UserCheckTypeDao userchecktypedao = new UserCheckTypeDao(DBContext);
                // Only obtaining the query is guarded. If the DAO's query is deferred, errors
                // during the caller's enumeration are not logged here.
                return userchecktypedao.GetAllUserCheckType();
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllUserCheckType", className); return null; }
        }
    }
}
