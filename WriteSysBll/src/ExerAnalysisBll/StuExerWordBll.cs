/*
 * Gives callers insert, update, delete and lookup operations on student exercise word records
 * through StuExerWordDao. Any exception is logged and replaced by false, null or 0. Each method
 * builds a new DAO around the DBContext field. The only constructor fills that field from
 * DBContextManager, so all calls from one instance share that context. No constructor accepts a
 * context, so an instance cannot share a context owned by another Bll object.
 */
using System;
using System.Linq;
using WriteSysDao.ExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.ExerAnalysisBll
{
    public class StuExerWordBll
    {
        /// <summary>
        /// Paired with the method name in every PrintLog call.
        /// </summary>
        private const string className = "StuExerWordBll";
        /// <summary>
        /// Set only in the constructor. It stays null if DBContextManager.GetDBContext throws, and
        /// is then handed to each DAO as null.
        /// </summary>
        WriteSysEntities DBContext;
        public StuExerWordBll()
        {
            // The exception is swallowed here, so construction always completes; a missing context
            // shows up only when a method runs.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 插入StuExerWordInfo信息
        /// </summary>
        /// <param name="m_WordInfo">StuExerWordInfo实例</param>
        /// <returns>操作是否成功</returns>
        public bool InsertStuExerWord(StuExerWordInfo m_WordInfo)
        {
            // False means either the DAO reported failure or an exception was logged; the caller
            // cannot tell which.
            try
            {
                StuExerWordDao WordDao = new StuExerWordDao(DBContext);
                return WordDao.InsertStuExerWord(m_WordInfo);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerWord", className);
                return false;
            }
        }

        /// <summary>
        /// 修改StuExerWordInfo
        /// </summary>
        /// <param name="m_StuExerWord">StuExerWordInfo</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateStuExerWord(StuExerWordInfo m_StuExerWord)
        {
            try
            {
                // A new DAO per call, but over the same DBContext field used by every other method
                // of this instance.
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                return stuExerWordDao.UpdateStuExerWord(m_StuExerWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerWord", className);
                return false;
            }
        }

        /// <summary>
        /// 删除StuExerWordInfo信息
        /// </summary>
        /// <param name="m_StuExerWordId">StuExerWordInfo编号</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteStuExerWord(int m_StuExerWordId)
        {
            try
            {
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                return stuExerWordDao.DeleteStuExerWord(m_StuExerWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerWord", className);
                return false;
            }
        }


        /// <summary>
        /// 通过学生习题ID查找All StuExerWordInfo
        /// </summary>
        /// <param name="m_StuExerId">学生习题ID</param>
        /// <returns>返回StuExerWordInfo列表</returns>
        public IQueryable<StuExerWordInfo> GetAllStuExerWordById(int m_StuExerId)
        {
            try
            {
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                // If the DAO defers the query, exceptions thrown during enumeration escape this
                // try block and are not logged.
                return stuExerWordDao.GetAllStuExerWordById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerWordById", className);
                // Null, not an empty query: check before enumerating.
                return null;
            }
        }

        /// <summary>
        /// 通过学生习题ID查找StuExerWordInfo
        /// </summary>
        /// <param name="m_StuExerId">学生习题ID</param>
        /// <returns>返回StuExerWordInfo</returns>
        public StuExerWordInfo GetStuExerWordInfoById(int m_StuExerId)
        {
            try
            {
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                // The lookup key is a student exercise id. A single record, or null on exception,
                // is returned from whatever the DAO selects for that id.
                return stuExerWordDao.GetStuExerWordInfoById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerWordInfoById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取高级词汇数量
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public int GetAdvanceWord(int m_StuExerId)
        {
            try
            {
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                // Passes through the DAO's count unchanged.
                return stuExerWordDao.GetAdvanceWord(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAdvanceWord", className);
                // 0 on failure looks the same as an exercise with no advanced words.
                return 0;
            }
        }

        /// <summary>
        /// 通过TeachExerId删除学生成文词汇
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerWord_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerWordDao stuExerWordDao = new StuExerWordDao(DBContext);
                // Keyed by teacher exercise id rather than a record id. Which records are removed,
                // and whether zero matches counts as success, is left to the DAO.
                return stuExerWordDao.DeleteStuExerWord_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerWord_TeachExerId", className);
                return false;
            }
        }
    }
}
