/*
 * Handles Weeklys records: insert, update of title and content, delete, lookup by WeeklyId and a
 * full listing. A WeeklyDao either takes a context from the caller, so its saves join the caller's
 * other pending work, or obtains one from DBContextManager in the parameterless constructor. Each
 * write ends in SaveChanges and returns true when at least one entry was written. On failure, the
 * full exception text, not just its message, is logged before the exception is rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteUser
{
    public class WeeklyDao
    {
        private const string WeeklyTitle = "WeeklyDao";
        /// <summary>
        /// Every method reads this field directly, so one of the constructors must have set it
        /// before any call.
        /// </summary>
        WriteSysEntity.DB.WriteSysEntities DBContext;

        public WeeklyDao()
        {
            try
            {
                // Used when no caller context is given; the instance then saves through whatever
                // context DBContextManager hands out.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 用于数据库事物控制
        /// </summary>
        /// <param name="mDBContext"></param>
        public WeeklyDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
       
        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="Weeklys"></param>
        /// <returns></returns>
        public bool InsertWeeklys(WriteSysEntity.DB.Weeklys Weeklys)
        {
            try
            {
                // Adds the entity to the Weeklys set so that the following SaveChanges issues the
                // insert.
                DBContext.Weeklys.AddObject(Weeklys);
                int result = DBContext.SaveChanges();
                // Zero written entries gives false and any positive count gives true, the same
                // outcome as the result < 1 test used by the other classes here.
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "InsertWeeklys", WeeklyTitle);
                throw ex;
            }
        }
       
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="Weeklys"></param>
        /// <returns></returns>
        public bool UpdateWeeklys(WriteSysEntity.DB.Weeklys Weeklys)
        {
            try
            {
                // Loads the stored row by WeeklyId (First throws if it is absent) and copies only
                // WeeklyTitle and WeeklyContent from the argument.
                WriteSysEntity.DB.Weeklys m_Weeklys = DBContext.Weeklys.First(op => op.WeeklyId == Weeklys.WeeklyId);
                m_Weeklys.WeeklyTitle = Weeklys.WeeklyTitle;
                m_Weeklys.WeeklyContent = Weeklys.WeeklyContent;
                int result = DBContext.SaveChanges();
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateWeeklys", WeeklyTitle);
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="WeeklyId"></param>
        /// <returns></returns>
        public bool DeleteWeeklys(int WeeklyId)
        {
            try
            {
                WriteSysEntity.DB.Weeklys m_Weeklys = DBContext.Weeklys.First(op => op.WeeklyId == WeeklyId);
                // Deletes through the entity set rather than through the context; the row leaves
                // the database only at SaveChanges.
                DBContext.Weeklys.DeleteObject(m_Weeklys);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteWeeklys", WeeklyTitle);
                throw ex;
            }
        }

        /// <summary>
        /// 通过ID查找
        /// </summary>
        /// <param name="WeeklyId"></param>
        /// <returns></returns>
        public WriteSysEntity.DB.Weeklys GetWeeklysById(int WeeklyId)
        {
            try
            {
                IQueryable<WriteSysEntity.DB.Weeklys> weeklys = DBContext.Weeklys.Where(cSet => cSet.WeeklyId == WeeklyId);
                // First runs the query now; an unknown WeeklyId throws, and the catch logs
                // ex.ToString(), which includes the stack trace, before rethrowing.
                return weeklys.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetWeeklysById", WeeklyTitle);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.Weeklys> GetAllWeeklys()
        {
            try
            {
                // Returns a deferred query over every row; nothing executes until the caller
                // enumerates it.
                IQueryable<WriteSysEntity.DB.Weeklys> allweeklys = DBContext.Weeklys.Select(cSet => cSet);
                return allweeklys;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllWeeklys", WeeklyTitle);
                throw ex;
            }
        }

    }
}
