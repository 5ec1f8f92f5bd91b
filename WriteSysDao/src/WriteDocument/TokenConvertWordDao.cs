/*
 * Exposes the TokenConvertWord table as a deferred query over an Entity Framework context that is
 * taken from DBContextManager or passed in by the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Objects;

namespace WriteSysDao.WriteDocument
{
    public class TokenConvertWordDao
    {
        private const string className = "TokenConvertWordDao";
        private WriteSysEntities DBContext;

        public TokenConvertWordDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public TokenConvertWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        

        /// <summary>
        /// 得到全部语素转换数据   做查询用
        /// </summary>
        /// <returns></returns>
        public IQueryable<TokenConvertWord> GetAllTokenConvertWord()
        {
            // Building the query touches only DBContext, so this catch mainly handles a null
            // context left by the default constructor; database errors appear later, when the
            // caller enumerates the result, outside this try.
            try
            {
                IQueryable<TokenConvertWord> q = from m in DBContext.TokenConvertWord
                                                 select m;

                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTokenConvertWord", className);
                return null;
            }
        }



    }
}
