/*
 * Routes insert and lookup requests for IrRegularityWord records to IrRegularityWordDao, creating
 * one new DAO per call over the shared DBContext. Lookups go by base form or by past tense, and
 * each returns the DAO's IQueryable unchanged. Every method logs any exception and returns false
 * or null instead of throwing.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteDict;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 不规则词表业务逻辑功能实现
    /// </summary>
    public class IrRegularityWordBll
    {
        /// <summary>
        /// Class label passed to each log call in this class.
        /// </summary>
        private const string className = "IrRegularityWordBll";

        /// <summary>
        /// Null when the default constructor cannot get a context. The DAOs are then built with
        /// null.
        /// </summary>
        private WriteSysEntities DBContext =null;

        public IrRegularityWordBll()
        {
            // Exceptions from GetDBContext are discarded, so the object is always created.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public IrRegularityWordBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入不规则词信息
        /// </summary>
        /// <param name="m_IrRegularityWord">不规则词实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool InsertIrRegularityWord(IrRegularityWord m_IrRegularityWord)
        {
            try
            {
                IrRegularityWordDao mIrRegularityWordDao = new IrRegularityWordDao(DBContext);
                // false covers both a caught exception and a false result from the DAO.
                bool bRet = mIrRegularityWordDao.InsertIrRegularityWord(m_IrRegularityWord);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertIrRegularityWord", className);
                return false;
            }
        }

        /// <summary>
        /// 查询不规则词，根据原形词带有省略号匹配
        /// </summary>
        /// <param name="wordKeyEd">不除省略号的原形词</param>
        /// <returns>IrRegularityWord类的对象</returns>
        public IQueryable<IrRegularityWord> GetIrRegularityWordByWordEd(string wordKeyEd)
        {
            try
            {
                IrRegularityWordDao mIrRegularityWordDao = new IrRegularityWordDao(DBContext);
                // The key string goes to the DAO untouched. No trimming or removal of the ellipsis
                // happens at this layer.
                IQueryable<WriteSysEntity.DB.IrRegularityWord> mIrRegularityWord = mIrRegularityWordDao.GetIrRegularityWordByWordEd(wordKeyEd);
                return mIrRegularityWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetIrRegularityWordByWordEx", className);
                return null;
            }
        }

        /// <summary>
        /// 查询不规则词,根据过去式
        /// </summary>
        /// <param name="PastTense">不除省略号的过去式</param>
        /// <returns>IrRegularityWord类的对象</returns>
        public IQueryable<IrRegularityWord> GetIrRegularityWordByPastTense(string PastTense)
        {
            try
            {
                IrRegularityWordDao mIrRegularityWordDao = new IrRegularityWordDao(DBContext);
                // Same pass-through as the base-form lookup, keyed on the past-tense string. This
                // method does not enumerate the query.
                IQueryable<WriteSysEntity.DB.IrRegularityWord> mIrRegularityWord = mIrRegularityWordDao.GetIrRegularityWordByPastTense(PastTense);
                return mIrRegularityWord;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetIrRegularityWordByWordEx", className);
                // Returns null rather than an empty query to signal failure, so callers must test
                // for it.
                return null;
            }
        }
    }
}
