/*
 * Routes create, delete and query requests for historical-exercise grammar-analysis records to
 * StuHisExerGraAnalyDao, using one context fetched when the object is built. Each call constructs
 * its own DAO and passes the argument through. Any exception becomes a log entry plus a false or
 * null result. The class exposes insert, delete and query operations only.
 */
using System;
using System.Linq;
using WriteSysDao.HisExerAnalysis;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerGraAnalyBll
    {                
        #region 用于Lou的宏        
        /// <summary>
        /// Tag included in every log entry written by this class.
        /// </summary>
        private const string className = "StuHisExerGraAnalyBll";
        #endregion

        private WriteSysEntities DBContext;

        public StuHisExerGraAnalyBll()
        {
            try
            {
                // A failure to obtain the context is ignored, leaving DBContext null for all later
                // calls.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 插入历次练习语法分析
        /// </summary>
        /// <param name="CoorConjunction"></param>
        /// <returns></returns>
        public bool InsertStuHisExerGraAnaly(StuHisExerGraAnaly CoorConjunction)
        {
            try
            {
                StuHisExerGraAnalyDao m_Dao = new StuHisExerGraAnalyDao(DBContext);
                // The entity arrives in the parameter named CoorConjunction and is passed to the
                // DAO unchanged; the DAO's boolean becomes the result.
                bool result = m_Dao.InsertStuHisExerGraAnaly(CoorConjunction);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerGraAnaly", className);
                return false;
            }
        }       
        
        
        /// <summary>
        /// 根据Id删除历次练习语法分析
        /// </summary>
        /// <param name="m_CoorConjunctionId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerGraAnaly(int m_CoorConjunctionId)
        {
            try
            {
                StuHisExerGraAnalyDao m_Dao = new StuHisExerGraAnalyDao(DBContext);
                // Deletes one record by its own id, while DeleteStuHisExerGraAnaly_TeachExerId
                // passes a teacher exercise id instead.
                bool result = m_Dao.DeleteStuHisExerGraAnaly(m_CoorConjunctionId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerGraAnaly", className);
                return false;
            }
        }

        /// <summary>
        /// 根据练习Id获取历次练习语法分析
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerGraAnaly> GetStuHisExerGraAnalyById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerGraAnalyDao m_Dao = new StuHisExerGraAnalyDao(DBContext);
                // Returns the DAO's query for the given exercise id; null signals that the DAO
                // threw rather than that nothing matched.
                return m_Dao.GetStuHisExerGraAnalyById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerGraAnalyById", className);
                return null;
            }
        }

        /// <summary>
        /// 根据练习Id删除历次练习语法分析
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerGraAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerGraAnalyDao m_Dao = new StuHisExerGraAnalyDao(DBContext);
                // Only the DAO's boolean is relayed, so false covers both a reported failure and a
                // caught exception.
                bool result = m_Dao.DeleteStuHisExerGraAnaly_TeachExerId(m_TeachExerId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerGraAnaly_TeachExerId", className);
                return false;
            }
        }

    }
}
