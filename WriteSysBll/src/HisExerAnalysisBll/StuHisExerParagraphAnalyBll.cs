/*
 * Serves as the business layer for paragraph-analysis records of past exercises, delegating every
 * operation to StuHisExerParagraphAnalyDao. The constructor fetches a WriteSysEntities context
 * once. Each method builds a DAO around that context, forwards its argument and returns the DAO's
 * result. Exceptions are logged under className with a method label and turned into false or null,
 * so callers see return values, never thrown errors from the DAO.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.HisExerAnalysis;
using WriteSysEntity.DBManager;

namespace WriteSysBll.HisExerAnalysisBll
{
    /// <summary>
    /// 段落分析业务逻辑类
    /// </summary>
    public class StuHisExerParagraphAnalyBll
    {
        #region 用于Log的宏
        /// <summary>
        /// Class tag for WriteSysLog.PrintLog calls made in this file.
        /// </summary>
        private const string className = "StuHisExerParagraphAnalyBll";
        #endregion

        /// <summary>
        /// Shared by all DAOs this instance creates; null if the constructor could not obtain a
        /// context.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuHisExerParagraphAnalyBll()
        {
            try
            {
                // An exception here is caught and dropped without a log entry, so a failed context
                // lookup only shows up in later calls.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 插入历次练习段落分析
        /// </summary>
        /// <param name="m_StuHisExerParagraphAnaly"></param>
        /// <returns></returns>
        public bool InsertStuHisExerParagraphAnaly(StuHisExerParagraphAnaly m_StuHisExerParagraphAnaly)
        {
            try
            {
                StuHisExerParagraphAnalyDao m_Dao = new StuHisExerParagraphAnalyDao(DBContext);
                // Returns whatever boolean the DAO reports; false is also the result after any
                // exception.
                bool result = m_Dao.InsertStuHisExerParagraphAnaly(m_StuHisExerParagraphAnaly);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerParagraphAnaly", className);
                return false;
            }
        }


        /// <summary>
        /// 根据Id删除历次练习段落分析
        /// </summary>
        /// <param name="m_StuHisExerParagraphAnalyId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerParagraphAnaly(int m_StuHisExerParagraphAnalyId)
        {
            try
            {
                StuHisExerParagraphAnalyDao m_Dao = new StuHisExerParagraphAnalyDao(DBContext);
                // Targets a single record by its own id; removing all records tied to a teacher
                // exercise goes through DeleteStuHisExerParagraphAnaly_TeachExerId.
                bool result = m_Dao.DeleteStuHisExerParagraphAnaly(m_StuHisExerParagraphAnalyId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerParagraphAnaly", className);
                return false;
            }
        }

        /// <summary>
        /// 根据练习Id获取历次练习段落分析
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerParagraphAnaly> GetStuHisExerParagraphAnalyById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerParagraphAnalyDao m_Dao = new StuHisExerParagraphAnalyDao(DBContext);
                // The query for the given exercise id is handed back as produced by the DAO, and
                // callers may refine it further with LINQ.
                return m_Dao.GetStuHisExerParagraphAnalyById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerParagraphAnalyById", className);
                // Callers must null-check, because null here replaces the exception the DAO threw.
                return null;
            }
        }

        /// <summary>
        /// 根据练习Id删除历次练习段落分析
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerParagraphAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerParagraphAnalyDao m_Dao = new StuHisExerParagraphAnalyDao(DBContext);
                // The teacher exercise id is passed straight to the DAO, which decides which
                // records match; this method adds only the exception handling.
                bool result = m_Dao.DeleteStuHisExerParagraphAnaly_TeachExerId(m_TeachExerId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerParagraphAnaly_TeachExerId", className);
                return false;
            }
        }
    }
}
