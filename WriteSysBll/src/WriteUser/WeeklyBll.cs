/*
 * Handles Weeklys entities by delegating insert, update, delete, lookup by id and full listing to
 * a WeeklyDao built per call on this instance's DBContext. Exceptions are replaced by false or
 * null and logged with ex.ToString(), which also carries the exception type, stack trace and inner
 * exceptions.
 */
using System;
using System.Linq;
using WriteSysDao.WriteUser;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteUser
{
    public class WeeklyBll
    {
        /// <summary>
        /// Class tag written with each log entry from this class.
        /// </summary>
        private const string className = "WeeklysBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// Exceptions from GetDBContext are discarded, leaving DBContext null for the DAOs created
        /// later.
        /// </summary>
        public WeeklyBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Uses the given context as is, so several objects can share one.
        /// </summary>
        public WeeklyBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// The DAO's bool is held in a local and returned; false is also the result when any
        /// exception is caught.
        /// </summary>
        public bool InsertWeeklys(WriteSysEntity.DB.Weeklys Weeklys)
        {
            try
            {
                WeeklyDao mDao = new WeeklyDao(DBContext);
                bool result = mDao.InsertWeeklys(Weeklys);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "InsertWeeklys", className);
                return false;
            }
        }


        public bool UpdateWeeklys(WriteSysEntity.DB.Weeklys Weeklys)
        {
            try
            {
                WeeklyDao mDao = new WeeklyDao(DBContext);
                bool result = mDao.UpdateWeeklys(Weeklys);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "UpdateWeeklys", className);
                return false;
            }
        }

        public bool DeleteWeeklys(int WeeklysId)
        {
            try
            {
                WeeklyDao mDao = new WeeklyDao(DBContext);
                bool Weeklys = mDao.DeleteWeeklys(WeeklysId);
                return Weeklys;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "DeleteWeeklys", className);
                return false;
            }
        }
        public WriteSysEntity.DB.Weeklys GetWeeklysById(int WeeklysId)
        {
            try
            {
                WeeklyDao mDao = new WeeklyDao(DBContext);
                WriteSysEntity.DB.Weeklys Weeklys = mDao.GetWeeklysById(WeeklysId);
                return Weeklys;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "GetWeeklysById", className);
                return null;
            }
        }

        /// <summary>
        /// Null is returned only when obtaining the query throws; a deferred query can still fail
        /// later at enumeration in the caller, outside this handler.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.Weeklys> GetAllWeeklys()
        {
            try
            {
                WeeklyDao mDao = new WeeklyDao(DBContext);
                IQueryable<WriteSysEntity.DB.Weeklys> myQueryable = mDao.GetAllWeeklys();
                return myQueryable;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "GetAllWeeklys", className);
                return null;
            }
        }


    }
}
