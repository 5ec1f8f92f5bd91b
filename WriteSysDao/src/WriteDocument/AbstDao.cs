/*
 * Exposes every Abst row as a query over an object context that is taken from DBContextManager or
 * passed in by the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteDocument
{
    public class AbstDao
    {
        const string className = "AbstDao";
        WriteSysEntities DBContext;

        public AbstDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }

        public AbstDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 获取所有Abst
        /// </summary>
        public IQueryable<Abst> GetAllAbst()
        {
            try
            {
                var m_AbstResult = from m in DBContext.Abst
                                  select m;
                return m_AbstResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllAbst", className);
                // On an exception the catch logs it and returns null, so callers must test for
                // null. The query itself runs later, when the caller enumerates it.
                return null;
            }
        }
    }
}
