/*
 * Queries the ToBe table through an Entity Framework ObjectContext, which either comes from
 * DBContextManager or is handed in by the caller so several DAOs can share one context. Both
 * queries come back as deferred IQueryable objects. The SQL runs only when the caller enumerates
 * them, and errors raised then are not caught here.
 */
using System;
using System.Linq;
using System.Data.Objects;
using WriteSysUtil;

using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
namespace WriteSysDao.WriteDocument
{
    public class ToBeDao
    {
        private const string className = "ToBeDao";
        private WriteSysEntities DBContext;

        public ToBeDao()
        {
            // A failure to get the shared context is swallowed, leaving DBContext null; the query
            // methods then fail inside their try blocks, log, and return null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public ToBeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }


        /// <summary>
        /// 取所有表事表记录 做查询用
        /// </summary>
        /// <returns></returns>
        public IQueryable<ToBe> GetAllToBe()
        {
            try
            {
                IQueryable<ToBe> q = from m in DBContext.ToBe
                                     select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllToBe", className);
                return null;
            }
        }

        /// <summary>
        /// 根据系词内容查系词
        /// </summary>
        /// <param name="ToBeName"></param>
        /// <returns></returns>
        public IQueryable<ToBe> GetToBeByContent(string ToBeName)
        {
            try
            {
                return this.DBContext.ToBe.Where(tobe => tobe.ToBeContent == ToBeName);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryByName", className);
                return null;
            }
        }
    }
}
