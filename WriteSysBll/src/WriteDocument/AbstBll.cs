/*
 * Hands out every Abst record as a query, logging the failure and returning null if getting that
 * query throws.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteDocument;

namespace WriteSysBll.WriteDocument
{
    public class AbstBll
    {
        private const string className = "AbstDao";
        /// <summary>
        /// Set by both constructors but not passed on: GetAllAbst builds its AbstDao with the
        /// parameterless constructor.
        /// </summary>
        private WriteSysEntities DBContext;
        public AbstBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        public AbstBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 取出所有摘要内容
        /// </summary>
        /// <returns></returns>
        public IQueryable<Abst > GetAllAbst()
        {
            try
            {
                // On failure the method returns null, so callers must check for null before
                // composing or enumerating the result.
                AbstDao abstDao = new AbstDao();
                IQueryable<Abst> listAbst = abstDao.GetAllAbst(); 
                return listAbst;

            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllAbst", className); return null; }
        }

    }
}
