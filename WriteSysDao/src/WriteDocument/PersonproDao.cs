/*
 * Queries Personpro rows through a context from DBContextManager or from the caller, returning
 * either the whole table as a deferred query or one row matched by its content.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
namespace WriteSysDao.WriteDocument
{
    public class PersonproDao
    {
        private const string className = "PersonproDao";

        private WriteSysEntities DBContext;


        public PersonproDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
            }
        }

        public PersonproDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// Select 数据
        /// 查询该类对应的所有数据
        /// </summary>
        public IQueryable<Personpro> GetAllPersonpro()
        {
            try
            {
                // Deferred query; errors surface when the caller enumerates it, so the null branch
                // does not cover them.
                return from m in DBContext.Personpro select m;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllPersonpro", className);
                return null;
            }
        }

        /// <summary>
        /// 根据具体人物内容查
        /// </summary>
        public Personpro QueryWrodContent(string wrodContent)
        {
            try
            {
                // Single throws for zero matches and for two or more, and the catch turns both
                // into null, so null means either no row or a duplicated content value.
                return (from per in DBContext.Personpro where per.PersonproContent == wrodContent select per).Single();
            }
            catch (Exception e)
            {
                e.Message.PrintLog("QueryWrodContent", className);
                return null;
            }
        }
    }
}
