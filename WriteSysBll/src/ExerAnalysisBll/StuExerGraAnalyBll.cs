/*
 * Gives callers a business-layer entry point for student grammar-analysis records. Each public
 * method builds a fresh StuExerGraAnalyDao over the one WriteSysEntities context obtained in the
 * constructor and forwards its argument unchanged. Any exception from the DAO is caught, and its
 * message is written through WriteSysLog.PrintLog with className and a method label. The caller
 * then gets false for writes or null for reads instead of the exception. Apart from construction,
 * no order of calls is needed, since the context field is the only state the methods share.
 */
using System;
using System.Linq;
using WriteSysDao.ExerAnalysis;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.ExerAnalysisBll
{
    public class StuExerGraAnalyBll
    {                
         #region 用于Log的宏

        /// <summary>
        /// Passed as the class argument of every PrintLog call, so log lines can be traced back to
        /// this class.
        /// </summary>
        private const string className = "StuExerGraAnalyBll";
        #endregion

        /// <summary>
        /// Every DAO this instance creates is given this same context, so all inserts, updates,
        /// deletes and queries issued through one instance go through it.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuExerGraAnalyBll()
        {
            // If obtaining the context throws, the exception is discarded without logging and
            // DBContext stays null. The object is still built, and later calls carry on with that
            // null context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 插入学生语法分析
        /// </summary>
        /// <param name="m_StuExerGraAnaly"></param>
        /// <returns></returns>
        public bool InsertStuExerGraAnaly(StuExerGraAnaly m_StuExerGraAnaly)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                // False here can mean the DAO reported failure or that it threw and the catch
                // below ran; the return value alone does not tell the two apart.
                bool result = m_Dao.InsertStuExerGraAnalyDao(m_StuExerGraAnaly);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerGraAnalyDao", className);
                return false;
            }
        }
        /// <summary>
        /// 更新学生语法分析
        /// </summary>
        /// <param name="m_StuExerGraAnaly"></param>
        /// <returns></returns>
        public bool UpdateStuExerGraAnaly(StuExerGraAnaly m_StuExerGraAnaly)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                bool result = m_Dao.UpdateStuExerGraAnalyDao(m_StuExerGraAnaly);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerGraAnalyDao", className);
                return false;
            }
        }
        
        /// <summary>
        /// 根据Id删除学生语法分析
        /// </summary>
        /// <param name="m_StuExerGraAnalyId"></param>
        /// <returns></returns>
        public bool DeleteStuExerGraAnaly(int m_StuExerGraAnalyId)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                // Removes by the record's own id, unlike DeleteStuExerGraAnaly_TeachExerId, which
                // hands a teacher exercise id to the DAO.
                bool result = m_Dao.DeleteStuExerGraAnaly(m_StuExerGraAnalyId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerGraAnaly", className);
                return false;
            }
        }

        /// <summary>
        /// 根据练习Id获取学生语法分析
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public IQueryable<StuExerGraAnaly> GetAllStuExerGraAnalyById(int m_StuExerId)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                // The DAO's query is returned as is. If it is evaluated lazily, errors raised when
                // the caller enumerates it occur outside this try block and are not logged here.
                return m_Dao.GetAllStuExerGraAnalyById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerGraAnalyById", className);
                // Null means the DAO threw, so callers must check for null before composing
                // further LINQ on the result.
                return null;
            }
        }

        /// <summary>
        /// 根据练习Id获取单个学生语法分析
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public StuExerGraAnaly GetStuExerGraAnalyById(int m_StuExerId)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                // Takes the same exercise id as GetAllStuExerGraAnalyById but returns a single
                // entity from the DAO; null comes back when the DAO throws.
                return m_Dao.GetStuExerGraAnalyById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerGraAnalyById", className);
                return null;
            }
        }


        /// <summary>
        /// 根据练习Id删除学生语法分析
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerGraAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerGraAnalyDao m_Dao = new StuExerGraAnalyDao(DBContext);
                // Which rows go for a given teacher exercise id is decided by the DAO; this method
                // only relays its boolean.
                bool result = m_Dao.DeleteStuExerGraAnaly_TeachExerId(m_TeachExerId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerGraAnaly_TeachExerId", className);
                return false;
            }
        }

    }
}
