/*
 * Inserts, updates, deletes and reads UserCheckType rows through a WriteSysEntities context that
 * is passed in or obtained from DBContextManager. Writes commit at once with SaveChanges and
 * return true when at least one object was written. Failures are logged with the method name and
 * class name, then rethrown. Lookups by id use First, so an unknown id raises an exception instead
 * of yielding null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Linq.Expressions;

namespace WriteSysDao.WriteSent
{
    public class UserCheckTypeDao
    {
        private const string className = "UserCheckTypeDao";

        /// <summary>
        /// Null when the parameterless constructor's call to GetDBContext failed, because that
        /// exception is discarded.
        /// </summary>
        private WriteSysEntities DBContext;

        public UserCheckTypeDao()
        {
            try
            {
                // Exceptions from GetDBContext are caught and ignored, so construction always
                // completes and a missing context only shows up as a NullReferenceException in the
                // first method that uses DBContext.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// With a caller's context, every SaveChanges here also commits other changes pending on
        /// that context.
        /// </summary>
        public UserCheckTypeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 往数据库表UserCheckType里面插入1条数据集
        /// </summary>
        /// <param name="m_UserCheckType">UserCheckType实体</param>
        /// <returns></returns>
        public bool InsertUserCheckType(UserCheckType m_UserCheckType)
        {
            try
            {
                // Marks the entity for insertion; SaveChanges below sends it and returns the count
                // of written objects.
                DBContext.AddToUserCheckType(m_UserCheckType);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertUserCheckType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改数据库表UserCheckType里面的1条数据集
        /// </summary>
        /// <param name="m_UserCheckType">UserCheckType实体</param>
        /// <returns></returns>
        public bool UpdateUserCheckType(UserCheckType m_UserCheckType)
        {
            try
            {
                // Loads the tracked row first so that only the properties assigned below are
                // changed on it.
                UserCheckType sourceUserCheckType = DBContext.UserCheckType.First(p => p.UserCheckTypeId == m_UserCheckType.UserCheckTypeId);
                // Only the name and content are copied onto the tracked entity, so any other
                // values in m_UserCheckType are not written.
                sourceUserCheckType.UserCheckTypeName = m_UserCheckType.UserCheckTypeName;
                sourceUserCheckType.UserCheckTypeContent = m_UserCheckType.UserCheckTypeContent;
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateUserCheckType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据库表UserCheckType里面的1条数据集
        /// </summary>
        /// <param name="m_UserCheckTypeId">UserCheckType标识</param>
        /// <returns></returns>
        public bool DeleteUserCheckType(int m_UserCheckTypeId)
        {
            try
            {
                // First throws when no row has this id, so the delete never runs and the caller
                // receives the rethrown exception.
                UserCheckType sourceUserCheckType = DBContext.UserCheckType.First(p => p.UserCheckTypeId == m_UserCheckTypeId);
                DBContext.DeleteObject(sourceUserCheckType);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteUserCheckType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据UserCheckType标识查找1条数据集
        /// </summary>
        /// <param name="m_UserCheckTypeId">UserCheckType标识</param>
        /// <returns>UserCheckType实体</returns>
        public UserCheckType GetUserCheckTypeById(int m_UserCheckTypeId)
        {
            try
            {
                var resultList = from m in DBContext.UserCheckType
                                 where m.UserCheckTypeId == m_UserCheckTypeId
                                 select m;
                // First executes the query now and throws when the id is absent.
                UserCheckType resultUserCheckType = resultList.First();
                return resultUserCheckType;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetUserCheckTypeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 查找UserCheckType表所有的数据集
        /// </summary>
        /// <returns>UserCheckType实体</returns>
        public IQueryable<UserCheckType> GetAllUserCheckType()
        {
            try
            {
                // Deferred: the table is read only when the caller enumerates the result, so
                // errors from that read are not logged here.
                var result = DBContext.UserCheckType.Select(m => m);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllUserCheckType", className);
                throw ex;
            }
        }
    }
}
