/*
 * Wraps the data access object for paragraph analyses of a student's exercise in a business layer
 * that absorbs failures. The constructor takes a database context from DBContextManager and keeps
 * it in a field. Every method then builds a fresh StuExerParagraphAnalyDao over that same context,
 * passes its argument through and returns the DAO's result. Any exception is logged and turned
 * into false for writes or null for reads, so callers see failure only through the return value
 * and the log.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao;
using WriteSysEntity.DB;
using WriteSysDao.ExerAnalysis;
using WriteSysEntity.DBManager;

namespace WriteSysBll.ExerAnalysisBll
{
    /// <summary>
    ///学生被作为段落分析练习时，其成品的专家总体分析
    /// </summary>
    public class StuExerParagraphAnalyBll
    {
        #region 初始化方法
        //类名
        const string className = "StuExerParagraphAnalyBll";
        /// <summary>
        /// Every DAO this object creates receives this context, so all calls through one instance
        /// work against the same context.
        /// </summary>
        WriteSysEntities DBContext;

        public StuExerParagraphAnalyBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        //向数据库插入一条学生被作为段落分析练习时，其成品的专家总体分析实体信息(StuExerParagraphAnaly)
        public bool InsertStuExerParagraphAnaly(StuExerParagraphAnaly m_StuExerParagraphAnaly)
        {
            try
            {

                // The DAO is built per call over the shared context rather than kept in a field.
                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                return myStuExerParagraphAnalyDao.InsertStuExerParagraphAnaly(m_StuExerParagraphAnaly);  //插入数据库


            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, not the stack trace, tagged with the method name and
                // className; the false result is the caller's only sign that the insert did not
                // happen.
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerParagraphAnaly", className);
                return false;
            }
        }

        //修改学生被作为段落分析练习时，其成品的专家总体分析实体信息(StuExerParagraphAnaly)
        public bool UpdateStuExerParagraphAnaly(StuExerParagraphAnaly m_StuExerParagraphAnaly)
        {
            try
            {
                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                return myStuExerParagraphAnalyDao.UpdateStuExerParagraphAnaly(m_StuExerParagraphAnaly);  //更新数据库

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerParagraphAnaly", className);
                return false;
            }
        }

        //根据Id 删除学生被作为段落分析练习时，其成品的专家总体分析实体信息
        public bool DeleteStuExerParagraphAnaly(int m_StuExerParagraphAnalyId)
        {
            try
            {

                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                // The ID here is the analysis record's own key, unlike
                // DeleteStuExerParagraphAnaly_TeachExerId below, which takes a teacher exercise
                // ID.
                return myStuExerParagraphAnalyDao.DeleteStuExerParagraphAnaly(m_StuExerParagraphAnalyId);  //删除数据库

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerParagraphAnaly", className);
                return false;
            }
        }

        //根据练习ID 获取学生被作为段落分析练习时，其成品的专家总体分析信息(StuExerParagraphAnaly)
        public IQueryable<StuExerParagraphAnaly> GetAllStuExerParagraphAnalyById(int m_StuExerId)
        {
            try
            {
                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                // The query object is handed back as is; if it runs only when enumerated, errors
                // raised then happen outside this try and are not logged here.
                return myStuExerParagraphAnalyDao.GetAllStuExerParagraphAnalyById(m_StuExerId);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerParagraphAnalyById", className);
                // Null on failure, so callers must test for null before enumerating.
                return null;
            }
        }
        //根据练习ID 获取学生被作为段落分析练习时，其成品的专家总体分析信息(StuExerParagraphAnaly)
        public StuExerParagraphAnaly GetStuExerParagraphAnalyById(int m_StuExerId)
        {
            try
            {
                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                // Uses the same student exercise key as the method above but returns one entity;
                // null also comes back when the lookup throws.
                return myStuExerParagraphAnalyDao.GetStuExerParagraphAnalyById(m_StuExerId);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerParagraphAnalyById", className);
                return null;
            }
        }

        /// <summary>
        /// 根据教师练习ID删除所有学生的段落分析
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerParagraphAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerParagraphAnalyDao myStuExerParagraphAnalyDao = new StuExerParagraphAnalyDao(DBContext);      //声明数据库访问层

                // One call removes the analyses tied to a teacher exercise, for all students on it
                // according to the summary; how many rows that touches is decided by the DAO.
                return myStuExerParagraphAnalyDao.DeleteStuExerParagraphAnaly_TeachExerId(m_TeachExerId);

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerParagraphAnaly_TeachExerId", className);
                return false;
            }
        }

      


    }
}
