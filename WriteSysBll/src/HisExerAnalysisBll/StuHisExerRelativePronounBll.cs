/*
 * Provides create, delete, query and count operations on relative-pronoun records from students'
 * past exercises by delegating to StuHisExerRelativePronounDao. One context, taken from
 * DBContextManager at construction, is shared by the DAO each method creates. Failures are logged
 * with the className tag and reported as false, null or zero rather than rethrown. Callers
 * therefore read the return value to learn whether anything went wrong.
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
    /// 学生历次练习关系代词类的业务逻辑接口实现
    /// </summary>
    public class StuHisExerRelativePronounBll
    {
        #region 用于Log的宏
        /// <summary>
        /// Passed to every PrintLog call in this class as the class tag.
        /// </summary>
        private const string className = "StuHisExerCoordinateConjunctionBll";
        #endregion

        /// <summary>
        /// Context reused by every DAO built in this class; null if the constructor's lookup
        /// failed.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuHisExerRelativePronounBll()
        {
            try
            {
                // If the lookup throws, the exception is discarded and construction completes with
                // DBContext null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// 插入历次练习关系代词
        /// </summary>
        /// <param name="m_StuHisExerRelativePronoun"></param>
        /// <returns></returns>
        public bool InsertStuHisExerRelativePronoun(StuHisExerRelativePronoun m_StuHisExerRelativePronoun)
        {
            try
            {
                StuHisExerRelativePronounDao m_Dao = new StuHisExerRelativePronounDao(DBContext);
                // The entity is forwarded unchanged; the DAO's boolean is the result, or false
                // after an exception.
                bool result = m_Dao.InsertStuHisExerRelativePronoun(m_StuHisExerRelativePronoun);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerRelativePronoun", className);
                return false;
            }
        }


        /// <summary>
        /// 根据Id删除历次练习关系代词
        /// </summary>
        /// <param name="m_StuHisExerRelativePronounId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerRelativePronoun(int m_StuHisExerRelativePronounId)
        {
            try
            {
                StuHisExerRelativePronounDao m_Dao = new StuHisExerRelativePronounDao(DBContext);
                // Removes one row by its own id, while DeleteStuHisExerRelativePronoun_TeachExerId
                // works from a teacher exercise id.
                bool result = m_Dao.DeleteStuHisExerRelativePronoun(m_StuHisExerRelativePronounId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerRelativePronoun", className);
                return false;
            }
        }

        /// <summary>
        /// 根据练习Id获取历次练习关系代词
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerRelativePronoun> GetStuHisExerRelativePronounById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerRelativePronounDao m_Dao = new StuHisExerRelativePronounDao(DBContext);
                // Returns the DAO's query for the exercise id, or null if the DAO threw.
                return m_Dao.GetStuHisExerRelativePronounById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerRelativePronounById", className);
                return null;
            }
        }

        /// <summary>
        /// 根据练习Id获取历次练习关系代词个数
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public int GetHisRelativeCount(int m_StuHisExerId)
        {
            try
            {
                StuHisExerRelativePronounDao m_Dao = new StuHisExerRelativePronounDao(DBContext);
                // The count is computed by the DAO and returned unchanged.
                return m_Dao.GetHisRelativeCount(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisRelativeCount", className);
                // Returning 0 on an exception makes a failed count look the same as an exercise
                // with no relative pronouns, so callers cannot tell the two cases apart from the
                // result.
                return 0;
            }
        }

       
        /// <summary>
        /// 根据练习Id删除历次练习关系代词
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerRelativePronoun_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerRelativePronounDao m_Dao = new StuHisExerRelativePronounDao(DBContext);
                // Which records are removed for the teacher exercise id is decided in the DAO;
                // only its boolean is passed back.
                bool result = m_Dao.DeleteStuHisExerRelativePronoun_TeachExerId(m_TeachExerId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerRelativePronoun_TeachExerId", className);
                return false;
            }
        }
    }
}
