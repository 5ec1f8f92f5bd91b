/*
 * Reads punctuation marks from the Punctuation table through a WriteSysEntities object context,
 * either fetched from DBContextManager or supplied by the caller. Both query methods log a failure
 * and return null instead of rethrowing, so callers must handle a null result.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data;
using System.Data.Entity;
using System.Linq.Expressions;
using WriteSysUtil;


namespace WriteSysDao.WriteDocument
{
    public class PunctuationDao
    {
        private const string className = "PunctuationDao";
        /// <summary>
        /// 数据库上下文
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// A failure in DBContextManager is swallowed and DBContext stays null; both methods then
        /// hit that null inside their try, log it, and return null.
        /// </summary>
        public PunctuationDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public PunctuationDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 查询所有标点符号
        /// </summary>
        /// <returns></returns>
        public IQueryable<Punctuation> GetAllPunctuation()
        {
            try
            {
                 // Builds a deferred query; it runs when enumerated, so only errors raised while
                 // composing it reach this catch.
                 IQueryable<Punctuation> Punctuations = from m in DBContext.Punctuation select m;
                return Punctuations;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllPunctuation", className);
                return null;
            }
        }

        /// <summary>
        /// 查询字符所在的标点符号信息
        /// </summary>
        /// <param name="wrodContent"></param>
        /// <returns></returns>
        public Punctuation QueryWrodContent(string wrodContent)
        {
            try
            {
                // Single throws when zero rows or more than one row match, so a string with no
                // entry, a mark stored twice, and a database error all come back as null.
                return DBContext.Punctuation.Where(per => per.PunctuationContent == wrodContent).Single();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "QueryWrodContent", className);
                return null;
            }
        }
    }
}
