/*
 * Offers insert, delete and query operations on StuHisExerSentPattern records, which the class
 * summary describes as whether a sentence pattern appears in a student's history exercise. Each
 * call builds a new StuHisExerSentPatternDao over the context that the constructor fetched once
 * from DBContextManager. Exceptions are logged with WriteSysLog and become false or null. This
 * class exposes no update operation.
 */
using System;
using System.Linq;
using WriteSysDao.HisExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.HisExerAnalysisBll
{
    /// <summary>
    /// 句子模式在学生历史习作中是否出现
    /// </summary>
    public class StuHisExerSentPatternBll
    {

        private const string className = "StuHisExerSentPatternBll";
        private WriteSysEntities DBContext;

        public StuHisExerSentPatternBll()
        {
            try
            {
                // If GetDBContext throws, the exception is dropped and DBContext stays null. Every
                // DAO made afterwards receives that null.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }


        /// <summary>
        /// 新增学生历史习作句子模式匹配
        /// </summary>
        /// <param name="m_StuHisExerSentPattern"></param>
        /// <returns></returns>
        public bool InsertStuHisExerSentPattern(StuHisExerSentPattern m_StuHisExerSentPattern)
        {
            try
            {
                StuHisExerSentPatternDao demo = new StuHisExerSentPatternDao(DBContext);
                // The DAO's boolean passes through unchanged. Only an exception is mapped to false
                // here.
                return demo.InsertStuHisExerSentPattern(m_StuHisExerSentPattern);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerSentPattern", className);
                return false;
            }
        }
        /// <summary>
        /// 删除学生历史习作句子模式匹配
        /// </summary>
        /// <param name="m_StuHisExerSentPatternId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerSentPattern(int m_StuHisExerSentPatternId)
        {
            try
            {
                StuHisExerSentPatternDao demo = new StuHisExerSentPatternDao(DBContext);
                // Deletes by a single record id. Deleting by teacher exercise id is done through
                // DeleteStuHisExerSentPattern_TeachExerId.
                return demo.DeleteStuHisExerSentPattern(m_StuHisExerSentPatternId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentPattern", className);
                return false;
            }
        }
        /// <summary>
        /// 根据学生历史习作查询句子模式匹配
        /// </summary>
        /// <param name="m_StuHisExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHisExerSentPattern> GetStuHisExerSentPatternById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerSentPatternDao demo = new StuHisExerSentPatternDao(DBContext);
                // Returns the DAO's query for the given history exercise id without enumerating
                // it. A null return means the DAO threw.
                return demo.GetStuHisExerSentPatternById(m_StuHisExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerSentPatternById", className);
                return null;
            }
        }
        /// <summary>
        /// 删除学生历史习作句子模式匹配(教师布置的句子模式习作ID)
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuHisExerSentPattern_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerSentPatternDao demo = new StuHisExerSentPatternDao(DBContext);
                // Works from the teacher exercise id rather than a record id. Which rows match is
                // decided in the DAO.
                return demo.DeleteStuHisExerSentPattern_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentPattern", className);
                return false;
            }
        }
    }
}
