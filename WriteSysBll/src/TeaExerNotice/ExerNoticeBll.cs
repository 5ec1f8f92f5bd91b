/*
 * Gives business-layer access to exercise notice records. Each method builds an ExerNoticeDao over
 * the instance's entity context, forwards the call, and turns any exception into a log entry plus
 * false or null. The context comes from DBContextManager or from the caller. If the parameterless
 * constructor cannot get one, the error is ignored and every DAO is built with a null context.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Entity;
using WriteSysDao.TeaExerNotice;


namespace WriteSysBll.TeaExerNotice
{
    public class ExerNoticeBll
    {
        #region 初始化
        /// <summary>
        /// Class tag written into every log entry next to the method name.
        /// </summary>
        private const string className = "ExerNoticeBll";
        /// <summary>
        /// A single context per instance, shared by every DAO this object creates; the second
        /// constructor lets several business objects work against one context.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExerNoticeBll()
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
        public ExerNoticeBll(WriteSysEntities mDBContext)
        {
            // The given context is stored without a null check.
            this.DBContext = mDBContext;
        }
        #endregion
        /// <summary>
        /// 插入操作
        /// </summary>
        /// <param name="m_ExerNotice"></param>
        /// <returns></returns>
        public bool InsertExerNotice(WriteSysEntity.DB.ExerNotice m_ExerNotice)
        {
            try
            {
                ExerNoticeDao m_dao = new ExerNoticeDao(DBContext);
                // The DAO's bool is returned as is, so false can mean either a false result from
                // the DAO or an exception that was logged below.
                bool result = m_dao.InsertExerNotice(m_ExerNotice);
                return result;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertExerNotice", ExerNoticeBll.className);
                return false;
            }
        }
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="m_ExerNoticeId"></param>
        /// <returns></returns>
        public bool DeleteExerNotice(Int32 m_ExerNoticeId)
        {
            try
            {
                ExerNoticeDao m_dao = new ExerNoticeDao(DBContext);
                // A false return does not say whether the DAO reported failure or threw; only the
                // second case is logged.
                return m_dao.DeleteExerNotice(m_ExerNoticeId);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteExerNotice", ExerNoticeBll.className);
                return false;
            }
        }

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.ExerNotice> GetAllExerNotice()
        {
            try
            {
                ExerNoticeDao m_dao = new ExerNoticeDao(DBContext);
                // The query goes back to the caller, so errors raised when it is enumerated later
                // happen outside this try and are not logged here.
                return m_dao.GetAllExerNotice();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllExerNotice", ExerNoticeBll.className);
                return null;
            }
        }
    }
}
