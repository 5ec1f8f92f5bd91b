/*
 * Gives callers a non-throwing front over ExerCoordinateConjunctionDao for coordinate-conjunction
 * error records in student exercises. The constructor takes one WriteSysEntities context from
 * DBContextManager and keeps it. Each method builds a fresh Dao over that context and passes its
 * argument through unchanged. Any exception is caught and its message logged through WriteSysLog
 * with the method name and className. The method then returns a fallback: false for insert, update
 * and deletes, null for lookups, 0 for the count.
 */
using System;
using WriteSysEntity.DB;
using WriteSysDao;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysDao.ExerAnalysis;

namespace WriteSysBll.ExerAnalysisBll
{
    /// <summary>
    /// 并列连词业务逻辑层
    /// </summary>
    public class StuExerCoordinateConjunctionBll
    {
        /// <summary>
        /// Source tag passed to WriteSysLog.PrintLog in every catch block, so log lines can be
        /// traced back to this class.
        /// </summary>
        private const string className = "StuExerCoordinateConjunctionBll";
        /// <summary>
        /// Context shared by every Dao this object creates; it is set once in the constructor and
        /// never replaced afterwards.
        /// </summary>
        private WriteSysEntities DBContext;
        public StuExerCoordinateConjunctionBll()
        {
            try
            {
                // If GetDBContext throws, the exception is dropped without logging and DBContext
                // stays null, so each later method hands null to the Dao constructor and any
                // exception that follows lands in that method's catch.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 学生练习表达的并列连词错误记录添加
        /// </summary>
        /// <param name="CoorConjunction">学生练习表达的并列连词错误对象</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool InsertCoorConjunction(StuExerCoorConjunction CoorConjunction)
        { 

            try
            {
                // A new Dao per call keeps no Dao state between calls; only the shared context
                // carries over from one call to the next.
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                return TestEc.InsertCoordinateConjunction(CoorConjunction);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace and inner exception are
                // not recorded.
                WriteSysLog.PrintLog(ex.Message, "InsertCoorConjunction", className);

                // This false cannot be told apart from a false returned by the Dao itself, so
                // callers get one failure signal for both cases.
                return false;
            }
        }
        /// <summary>
        /// 学生练习表达的并列连词错误记录记录修改
        /// </summary>
        /// <param name="m_CoorConjunction">学生练习表达的并列连词错误对象</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool UpdateCoorConjunction(StuExerCoorConjunction m_CoorConjunction)
        {
            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                return TestEc.UpdateCoordinateConjunction(m_CoorConjunction);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateCoorConjunction", className);

                return false;
            }
        }
        /// <summary>
        /// 学生练习表达的并列连词错误记录删除
        /// </summary>
        /// <param name="m_CoorConjunctionId">学生练习表达的并列连词错误Id</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool DeleteCoorConjunction(int m_CoorConjunctionId)
        {

            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                return TestEc.DeleteCoordinateConjunction(m_CoorConjunctionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCoorConjunction", className);

                return false;
            }
        }
        /// <summary>
        /// 根据学生练习Id获取学生练习表达的并列连词错误记录列表
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>学生练习表达的并列连词错误记录列表对象</returns>
        public IQueryable<StuExerCoorConjunction> GetAllStuExerCoorConjunctionById(int m_StuExerId)
        {

            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                // If the Dao returns a deferred query, database errors appear when the caller
                // enumerates it, outside this try block, and are not logged here.
                return TestEc.GetAllStuExerCoorConjunctionById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerCoorConjunctionById", className);

                // Callers must check for null before enumerating the result.
                return null;
            }
        }

        /// <summary>
        /// 根据学生练习表达的并列连词错误Id获取记录
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>学生练习表达的并列连词错误记录对象</returns>
        public StuExerCoorConjunction GetStuExerCoorConjunctionById(int m_StuExerId)
        {
            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                // The int goes straight to the Dao's single-record lookup; null comes back on an
                // exception, and whether a missing row also gives null is up to the Dao.
                return TestEc.GetStuExerCoorConjunctionById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerCoorConjunctionById", className);

                return null;
            }
        }

        /// <summary>
        /// 获取学生练习中出现的并列连词错误的数量
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>成功返回要查询的数量 失败返回 0</returns>
        public int GetCoorConjunctionCount(int m_StuExerId)
        {
            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                return TestEc.GetCoorConjunctionCount(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCoorConjunctionCount", className);

                // With 0 as the fallback, a failed count looks the same as an exercise with no
                // errors: a broken connection and a clean essay both return 0.
                return 0;
            }
        }

        /// <summary>
        /// 删除批改练习时生成的并列连词信息记录
        /// </summary>
        /// <param name="m_TeachExerId">批改练习ID</param>
        /// <returns></returns>
        public bool DeleteCoordinateConjunction_TeachExerId(int m_TeachExerId)
        {
            try
            {
                ExerCoordinateConjunctionDao TestEc = new ExerCoordinateConjunctionDao(DBContext);
                // Removes the records tied to a corrected exercise Id rather than a single record
                // Id; returns false on an exception.
                return TestEc.DeleteCoordinateConjunction_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCoordinateConjunction_TeachExerId", className);

                return false;
            }
        }
    }
}
