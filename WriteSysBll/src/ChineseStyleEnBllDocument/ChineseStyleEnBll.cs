/*
 * Business-layer wrapper around ChineseStyleEnDao that inserts a record, deletes one by id, and
 * returns all records. The constructor fetches one DBContext from the context manager, and each
 * call builds a new Dao on that same context. Insert and delete log any exception and return
 * false. The query method logs and then rethrows instead. It hands back an IQueryable, so any
 * exception raised later while the caller enumerates it does not pass through this method's catch.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.SentStyle_ChinaDocument;
using WriteSysUtil;

namespace WriteSysBll.ChineseStyleEnBllDocument
{
    public class ChineseStyleEnBll
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the class tag of every log entry written here.
        /// </summary>
        private const string className = "ChineseStyleEnBll";
        /// <summary>
        /// Shared by every Dao this instance creates, so their work goes through one context.
        /// </summary>
        private WriteSysEntities DBContext;
        public ChineseStyleEnBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }



        /// <summary>
        /// 写入数据库
        /// </summary>
        /// <param name="m_ChineseStyleEn"></param>
        /// <returns></returns>
        public bool InsertChineseStyleEn(ChineseStyleEn m_ChineseStyleEn)
        {
            try
            {
                ChineseStyleEnDao m_Dao = new ChineseStyleEnDao(DBContext);
                return m_Dao.InsertChineseStyleEn(m_ChineseStyleEn);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertChineseStyleEn", className);
                // A false result can mean either that the Dao itself returned false or that an
                // exception was caught and logged.
                return false;
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_ChineseStyleEnId"></param>
        /// <returns></returns>
        public bool DeleteChineseStyleEnId(int m_ChineseStyleEnId)
        {
            try
            {
                ChineseStyleEnDao m_Dao = new ChineseStyleEnDao(DBContext);
                return m_Dao.DeleteChineseStyleEnId(m_ChineseStyleEnId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerGraAnaly", className);
                return false;
            }
        }


        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<ChineseStyleEn> GetAllChineseStyleEn()
        {
            try
            {
                ChineseStyleEnDao m_Dao = new ChineseStyleEnDao(DBContext);
                return m_Dao.GetAllChineseStyleEn();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllChineseStyleEn", className);
                // Unlike the bool methods, a failure here reaches the caller as an exception after
                // logging.
                throw ex;
            }
        }

    }
}
