/*
 * Gives read-only queries over Indepro rows through a context from DBContextManager or from the
 * caller; on an exception while building a query, each method logs it and returns null instead of
 * rethrowing.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
namespace WriteSysDao.WriteDocument
{
    public class IndeproDao
    {
        private const string className = "IndeproDao";

        private WriteSysEntities DBContext;


        public IndeproDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
            }
        }

        public IndeproDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// Select 数据
        /// 查询该类对应的所有数据
        /// </summary>
        public IQueryable<Indepro> GetAllIndepro()
        {
            try
            {
                // Deferred: the query runs when enumerated, so database errors appear in the
                // caller, not in this catch.
                return from m in DBContext.Indepro select m;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllIndepro", className);
                return null;
            }
        }

        /// <summary>
        /// 根据具体不定量内容查
        /// </summary>
        public IQueryable<Indepro> GetIndeproContent(string IndeproContent)
        {
            try
            {
                // Exact string equality on IndeproContent; the result may hold several rows, or
                // none when nothing matches.
                return from vague in DBContext.Indepro where vague.IndeproContent == IndeproContent select vague;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetIndeproContent", className);
                return null;
            }
        }
    }

}
