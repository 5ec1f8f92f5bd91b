/*
 * Exposes one read of all TokenConvertWord records: GetAllTokenConvertWord builds a
 * TokenConvertWordDao and returns its IQueryable. If the DAO throws, it logs the message and
 * returns null instead.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteDocument;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;


namespace WriteSysBll.WriteDocument
{
    /// <summary>
    /// 模块功能:词修改业务逻辑类
    /// </summary>
    public class TokenConvertWordBll
    {
        private const String className = "TokenConvertWordDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public TokenConvertWordBll()
        {
            // A failing GetDBContext is ignored without a log entry, so DBContext can be null
            // after construction.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public TokenConvertWordBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // Lets the caller supply the context instead of taking one from DBContextManager.
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 返回所有词修改
        /// </summary>
        /// <returns>词修改链表</returns>
        public IQueryable<TokenConvertWord> GetAllTokenConvertWord()
        {
            try
            {
                TokenConvertWordDao TokenConvertWordDao = new TokenConvertWordDao();
                IQueryable<TokenConvertWord> TokenConvertWordList = TokenConvertWordDao.GetAllTokenConvertWord();
                return TokenConvertWordList;
            }
            catch (Exception ex)
            {
                // Callers must check for null, since that is the only sign that the DAO call
                // failed.
                WriteSysLog.PrintLog(ex.Message, "GetAllTokenConvertWord", className);
                return null;
            }
        }

    }
}
