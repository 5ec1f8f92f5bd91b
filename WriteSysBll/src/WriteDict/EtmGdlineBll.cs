/*
 * Looks up a single EtmGdline row by id through EtmGdlineDao. The entity context comes from
 * DBContextManager or is supplied by the caller. If the lookup throws, it logs the full exception
 * text and returns null.
 */
using System;
using WriteSysUtil;
using WriteSysDao.WriteDict;
using System.Data.Objects;
using System.Data.Entity;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteDict
{
    public class EtmGdlineBll
    {
        #region 初始化
        private const string className = "EtmGdlineBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EtmGdlineBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EtmGdlineBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        #endregion

        /**
         * 通过ID查找EtmGdline
         */
        public WriteSysEntity.DB.EtmGdline QueryEtmGdlineById(Int32 EtmGdlineId)
        {
            try
            {
                // A new DAO is made on every call; only the context is shared between calls.
                EtmGdlineDao tEtmGdlineDao = new EtmGdlineDao(DBContext);

                WriteSysEntity.DB.EtmGdline tEtmGdline = tEtmGdlineDao.QueryEtmGdlineById(EtmGdlineId);

                return tEtmGdline;
            }
            catch (System.Exception ex)
            {
                // Logged under the tag GetEtmGdlineById, not this method's own name, with
                // ex.ToString() so the stack trace is kept. A null return can therefore also mean
                // that the lookup threw.
                WriteSysUtil.WriteSysLog.PrintLog(ex.ToString(), "GetEtmGdlineById", EtmGdlineBll.className);
                return null;
            }
        }
    }
}
