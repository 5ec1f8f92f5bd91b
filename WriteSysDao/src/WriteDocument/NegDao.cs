/*
 * Reads Neg rows through an object context, either all of them or those whose negContent equals a
 * given string. Both methods return unexecuted queries. If building a query throws, they log the
 * exception and return null instead of rethrowing.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteDocument
{
    public class NegDao
    {
        const string className = "NegDao";
        WriteSysEntities DBContext;

        public NegDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }

        public NegDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 获取所有Neg
        /// </summary>
        public IQueryable<Neg> GetAllNeg()
        {
            try
            {
                var m_NegResult = from m in DBContext.Neg
                                  select m;
                return m_NegResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllNeg", className);
                return null;
            }
        }

        /// <summary>
        /// 通过内容获取Neg
        /// </summary>
        public IQueryable<Neg> GetNegByContent(string negContent)
        {
            try
            {
                // The match is exact equality on negContent, not a substring search, so "ab" does
                // not match a row holding "abc". No match gives an empty query, not null.
                var m_NegResult = from neg in DBContext.Neg
                                  where neg.negContent == negContent
                                  select neg;
                return m_NegResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllNeg", className);
                return null;
            }
        }
    }
}
