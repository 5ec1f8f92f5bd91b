/*
 * Looks up one EtmGdline row by its integer key through an Entity Framework object context. The
 * context either comes from DBContextManager in the parameterless constructor or is passed in by
 * the caller, and the lookup logs any failure before rethrowing it.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class EtmGdlineDao
    {
        const string className = "EtmGdlineDao";
        WriteSysEntities DBContext;

        public EtmGdlineDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }

        public EtmGdlineDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 通过编码获取EtmGdline信息
        /// </summary>
        /// <param name="m_EtmGdlineId">编码</param>
        /// <returns>EtmGdline对象</returns> 
        public EtmGdline QueryEtmGdlineById(int m_EtmGdlineId)
        {
            try
            {
                var m_EtmGdline = from m in DBContext.EtmGdline
                                  where m.EtmGdlineId == m_EtmGdlineId
                                  select m;
                // First runs the query and throws when no row has this id, so a missing id reaches
                // the catch, is logged and propagates rather than returning null.
                return m_EtmGdline.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEtmGdlineById", className);
                throw ex;
            }
        }
    }
}
