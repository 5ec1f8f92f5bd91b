/*
 * Gives callers boolean, single-entity, query and count access to StuExerRelativePronoun records.
 * Each call is forwarded to a new StuExerRelativePronounDao that shares this instance's context.
 * The only constructor takes that context from DBContextManager, so every object works against
 * whatever context the manager returns. Each method catches any exception, writes its message to
 * WriteSysLog together with the method name and className, and returns a fallback: false for
 * insert, update and delete, null for the two lookups and 0 for the count. This layer enforces no
 * order between calls.
 */
using System;
using System.Linq;
using WriteSysDao.ExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;


namespace WriteSysBll.ExerAnalysisBll
{
    /// <summary>
    /// 学生习作关联词
    /// </summary>
    public class StuExerRelativePronounBll
    {

        /// <summary>
        /// Passed to WriteSysLog.PrintLog as the class label for every logged failure.
        /// </summary>
        private const string className = "StuExerRelativePronounBll";
        private WriteSysEntities DBContext;

        public StuExerRelativePronounBll()
        {
            try
            {
                // If GetDBContext throws, the exception is dropped and DBContext stays null. The
                // methods below still construct the DAO with that value.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 新增学生习作关联词
        /// </summary>
        /// <param name="m_StuExerRelativePronoun"></param>
        /// <returns></returns>
        public bool InsertStuExerRelativePronoun(StuExerRelativePronoun m_StuExerRelativePronoun)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // True or false comes straight from the DAO. Only an exception is mapped to false
                // here.
                return demo.InsertStuExerRelativePronoun(m_StuExerRelativePronoun);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerRelativePronoun", className);
                return false;
            }
        }
        /// <summary>
        /// 更新学生习作关联词
        /// </summary>
        /// <param name="m_StuExerRelativePronoun"></param>
        /// <returns></returns>
        public bool UpdateStuExerRelativePronoun(StuExerRelativePronoun m_StuExerRelativePronoun)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                return demo.UpdateStuExerRelativePronoun(m_StuExerRelativePronoun);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerRelativePronoun", className);
                return false;
            }
        }
        /// <summary>
        /// 删除学生习作关联词
        /// </summary>
        /// <param name="m_StuExerRelativePronounId"></param>
        /// <returns></returns>
        public bool DeleteStuExerRelativePronoun(int m_StuExerRelativePronounId)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // Deletes by a single record id. Deleting by teacher exercise id is done through
                // DeleteStuExerRelativePronoun_TeachExerId instead.
                return demo.DeleteStuExerRelativePronoun(m_StuExerRelativePronounId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerRelativePronoun", className);
                return false;
            }
        }
        /// <summary>
        /// 根据学生习作查询学生习作关联词
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public IQueryable<StuExerRelativePronoun> GetAllStuExerRelativePronounById(int m_StuExerId)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // Hands back the DAO's query for the given student exercise id. Enumeration
                // happens in the caller, so errors raised at that point are not caught by this
                // try.
                return demo.GetAllStuExerRelativePronounById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerRelativePronounById", className);
                // A failure is signalled by null, not by an empty query, so callers must check for
                // null before enumerating.
                return null;
            }
        }
        /// <summary>
        /// 根据学生作业Id查询学生习作关联词
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public StuExerRelativePronoun GetStuExerRelativePronounById(int m_StuExerId)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // Takes the same student exercise id as GetAllStuExerRelativePronounById but
                // returns one entity. It returns null when the DAO throws, and may also return
                // null if the DAO itself does.
                return demo.GetStuExerRelativePronounById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerRelativePronounById", className);
                return null;
            }
        }
        /// <summary>
        /// 统计关联词个数
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public int GetRelativeCount(int m_StuExerId)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // The count is computed entirely by the DAO for the given student exercise id.
                return demo.GetRelativeCount(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRelativeCount", className);
                // A failure returns 0, the same value as a genuine count of zero. A caller that
                // reads 0 can only learn whether the DAO threw by checking the log.
                return 0;
            }
        }

        /// <summary>
        /// 根据学生教师布置句子模式习作Id删除学生习作关联词
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerRelativePronoun_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerRelativePronounDao demo = new StuExerRelativePronounDao(DBContext);
                // Removes records by teacher exercise id rather than by record id. Which rows
                // match is decided inside the DAO.
                return demo.DeleteStuExerRelativePronoun_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerRelativePronoun_TeachExerId", className);
                return false;
            }
        }

    }
}
