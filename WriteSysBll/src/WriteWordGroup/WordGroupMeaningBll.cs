/*
 * Provides the business layer for word-group meanings (词组释义). It can insert, update, delete, fetch
 * one by id, list all, or list those belonging to one word group. Each method builds a
 * WordGroupMeaningDao on the instance's context, which comes from DBContextManager or from the
 * caller. It returns the DAO's result. Exceptions are caught and logged with className, then
 * reported as false or null rather than rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteWordGroup;

namespace WriteSysBll.WriteWordGroup
{
    public class WordGroupMeaningBll
    {
        #region 用于Log的宏
        /// <summary>
        /// Tag passed to every PrintLog call in this class.
        /// </summary>
        private const string className = "WordGroupMeaningBll";
        #endregion

        /// <summary>
        /// Shared by each DAO built in this class; null if the parameterless constructor failed to
        /// get a context.
        /// </summary>
        private WriteSysEntities DBContext;
        public WordGroupMeaningBll()
        {
            try
            {
                // A thrown exception is swallowed here, so construction never fails even when no
                // context is available.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Accepts a context owned by the caller, letting this object work on the same context as
        /// others; no null check is made.
        /// </summary>
        public WordGroupMeaningBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入词组释义
        /// </summary>
        /// <param name="m_WordGroupMeaning"></param>
        /// <returns></returns>
        public bool InsertWordGroupMeaning(WordGroupMeaning m_WordGroupMeaning)
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // The DAO's boolean becomes the result, with false also standing for a caught
                // exception.
                bool result = m_Dao.InsertWordGroupMeaning(m_WordGroupMeaning);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordGroupMeaning", className);
                return false;
            }

        }

        /// <summary>
        /// 更新词组释义
        /// </summary>
        /// <param name="m_WordGroupMeaning"></param>
        /// <returns></returns>
        public bool UpdateWordGroupMeaning(WordGroupMeaning m_WordGroupMeaning)
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // The entity goes to the DAO unchanged; no checks are done at this layer.
                bool result = m_Dao.UpdateWordGroupMeaning(m_WordGroupMeaning);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordGroupMeaning", className);
                return false;
            }

        }

        /// <summary>
        /// 删除单条词组释义
        /// </summary>
        /// <param name="m_WordGroupMeaningId"></param>
        /// <returns></returns>
        public bool DeleteWordGroupMeaning(int m_WordGroupMeaningId)
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // Removes one meaning by its own id; false comes back on failure or exception.
                bool result = m_Dao.DeleteWordGroupMeaning(m_WordGroupMeaningId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordGroupMeaning", className);
                return false;
            }

        }

        /// <summary>
        /// 根据Id获取单个词组释义
        /// </summary>
        /// <param name="m_WordGroupMeaningId"></param>
        /// <returns></returns>
        public WordGroupMeaning GetWordGroupMeaningById(int m_WordGroupMeaningId)
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // Returns the single meaning from the DAO, or null when the DAO threw.
                return m_Dao.GetWordGroupMeaningById(m_WordGroupMeaningId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupMeaningById", className);
                return null;
            }
        }

        /// <summary>
        /// 得到所有词组释义
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordGroupMeaning> GetAllWordGroupMeaning()
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // Hands back the DAO's query over all meanings, which callers can narrow further.
                return m_Dao.GetAllWordGroupMeaning();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupMeaning", className);
                return null;
            }
        }

        /// <summary>
        /// 根据WordGroupId获取词组释义
        /// </summary>
        /// <param name="WordGroupid"></param>
        /// <returns></returns>
        public IQueryable<WordGroupMeaning> GetAllWordGroupMeaningByWordGroupId(int WordGroupid)
        {
            try
            {
                WordGroupMeaningDao m_Dao = new WordGroupMeaningDao(DBContext);
                // Filters by the owning word group's id rather than the meaning's own id; the
                // query is returned, or null if the DAO threw.
                return m_Dao.GetAllWordGroupMeaningByWordGroupId(WordGroupid);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupMeaningByWordGroupId", className);
                return null;
            }
        }


    }
}
