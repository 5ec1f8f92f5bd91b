/*
 * Business layer for PatternSent sentence-pattern rows: each public method creates a
 * PatternSentDao over the instance's DBContext, forwards its arguments unchanged and returns the
 * DAO result. On an exception it logs the message with the method and class name, then returns
 * false for writes or null for reads. Query methods return IQueryable for the caller to compose.
 * The context comes from DBContextManager or from the caller.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSent;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteSent
{
    /// <summary>
    /// 句型管理--业务层
    /// </summary>
    public class PatternSentBll
    {
                #region Header

        private const string className = "PatternSentBll";
        /// <summary>
        /// Context shared by every PatternSentDao this instance creates, assigned only in the
        /// constructors.
        /// </summary>
        private WriteSysEntities DBContext;  
        
        public PatternSentBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// Passing the same context to several BLL objects keeps their DAO calls on one context
        /// instance.
        /// </summary>
        public PatternSentBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }        
         

        #endregion

        #region PatternSent 句型管理--业务层
        /// <summary>
        /// 创建句型数据
        /// </summary>
        /// <param name="m_PatternSent"></param>
        /// <returns></returns>
        public bool InsertPatternSent(PatternSent m_PatternSent)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // A new DAO is created per call, and the only state this class keeps between calls
                // is DBContext.
                return mPatternSentDao.InsertPatternSent(m_PatternSent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertPatternSent", className);
                // False merges a DAO refusal with a caught exception, and only ex.Message is
                // logged, so the log holds no stack trace.
                return false;
            }
        }
        /// <summary>
        /// 更新句型内容
        /// </summary>
        /// <param name="m_PatternSent"></param>
        /// <returns></returns>
        public bool UpdatePatternSent(PatternSent m_PatternSent)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                return mPatternSentDao.UpdatePatternSent(m_PatternSent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdatePatternSent", className);
                return false;
            }
        }
        /// <summary>
        /// 删除句型
        /// </summary>
        /// <param name="m_SentPatternSentID"></param>
        /// <returns></returns>
        public bool DeletePatternSent(int m_SentPatternSentID)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // Deletes by the id passed in with no check at this layer, so zero or unknown ids
                // are left to the DAO.
                return mPatternSentDao.DeletePatternSent(m_SentPatternSentID);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeletePatternSent", className);
                return false;
            }
        }
        /// <summary>
        /// 根据SentPatternSentID;
        /// </summary>
        /// <param name="m_SentPatternSentID"></param>
        /// <returns></returns>
        public PatternSent GetPatternSentById(int m_SentPatternSentID)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // Null from this method may come from the catch or from the DAO itself.
                return mPatternSentDao.GetPatternSentById(m_SentPatternSentID);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPatternSentById", className);
                return null;
            }
        }

        /// <summary>
        /// 获得所有的句型-访客
        /// </summary>
        /// <returns></returns>
        public IQueryable<PatternSent> GetAllPatternSent()
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // Returns the DAO's query over all patterns, and an exception raised only when the
                // caller enumerates it falls outside this try block.
                return mPatternSentDao.GetAllPatternSent();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllPatternSent", className);
                return null;
            }
        }

        /// <summary>
        /// 按句型ID查询句型
        /// </summary>
        /// <param name="m_SentPatternID">句型ID</param>
        /// <returns></returns>
        public IQueryable<PatternSent> GetPatternSentBySpId(int m_SentPatternID)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // Unlike GetPatternSentById, this takes m_SentPatternID and returns a query, so
                // zero, one or several rows may come back.
                return mPatternSentDao.GetPatternSentBySpId(m_SentPatternID);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPatternSentBySpId", className);
                return null;
            }
        }
        /// <summary>
        /// 按照内容和含义查找句型
        /// </summary>
        /// <param name="modelContent"></param>
        /// <param name="modelMeaning"></param>
        /// <returns></returns>
        public IQueryable<PatternSent> GetPatternSentByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                PatternSentDao mPatternSentDao = new PatternSentDao(DBContext);
                // Both strings go to the DAO unchanged; this layer neither trims them nor treats
                // null or empty strings specially.
                return mPatternSentDao.GetPatternSentByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPatternSentByStringCondition", className);
                // A null return here leaves the caller with no query at all, so a null check is
                // needed before chaining further operators.
                return null;
            }
        }
        #endregion 
    }
}
