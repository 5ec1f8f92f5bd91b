/*
 * Acts as the business layer for writing-knowledge entries: insert, update, delete, lookup by id,
 * a full listing, and a search by title and content. Each method wraps a new WriteKnowledgeDao
 * around the instance's context and returns the DAO's result. The context is either fetched in the
 * parameterless constructor or injected through the other one. Exceptions are caught, their
 * messages logged under className, and replaced by false or null.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSkill;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteSkill
{
    /// <summary>
    /// 写作知识业务逻辑接口实现
    /// </summary>
    public class WriteKnowledgeBll
    {
        #region 用于Log的宏

        /// <summary>
        /// Tag identifying this class in WriteSysLog output.
        /// </summary>
        private const string className = "WriteKnowledgeBll";
        #endregion

        /// <summary>
        /// Shared by all DAOs made by this instance; it stays null if the parameterless
        /// constructor's lookup failed.
        /// </summary>
        private WriteSysEntities DBContext;

        public WriteKnowledgeBll()
        {
            try
            {
                // Any exception from the lookup is dropped here without logging.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Lets callers pass in a context so work done through this object and others stays on one
        /// context; no null check is made.
        /// </summary>
        public WriteKnowledgeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入写作知识
        /// </summary>
        /// <param name="m_WriteKnowledge"></param>
        /// <returns></returns>
        public bool InsertWriteKnowledge(WriteKnowledge m_WriteKnowledge)
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // Returns the DAO's boolean, or false after a logged exception.
                bool result = m_Dao.InsertWriteKnowledge(m_WriteKnowledge);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWriteKnowledge", className);
                return false;
            }
        }
        /// <summary>
        /// 更新写作知识
        /// </summary>
        /// <param name="m_WriteKnowledge"></param>
        /// <returns></returns>
        public bool UpdateWriteKnowledge(WriteKnowledge m_WriteKnowledge)
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // The update is delegated entirely to the DAO; this layer adds no validation
                // before it.
                bool result = m_Dao.UpdateWriteKnowledge(m_WriteKnowledge);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWriteKnowledge", className);
                return false;
            }
        }
        /// <summary>
        /// 删除写作知识
        /// </summary>
        /// <param name="m_WriteKnowledgeId"></param>
        /// <returns></returns>
        public bool DeleteWriteKnowledge(int m_WriteKnowledgeId)
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // Deletes by id; false is returned when the DAO reports failure or throws.
                bool result = m_Dao.DeleteWriteKnowledge(m_WriteKnowledgeId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWriteKnowledge", className);
                return false;
            }
        }
        /// <summary>
        /// 根据Id获取写作知识
        /// </summary>
        /// <param name="m_WriteKnowledgeId"></param>
        /// <returns></returns>
        public WriteKnowledge GetWriteKnowledgeById(int m_WriteKnowledgeId)
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // A null result means the DAO threw here; otherwise the DAO's return value is
                // passed back unchanged.
                return m_Dao.GetWriteKnowledgeById(m_WriteKnowledgeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteKnowledgeById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有写作知识
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteKnowledge> GetAllWriteKnowledge()
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // The query over all entries is returned as the DAO built it, so callers may add
                // filters before reading it.
                return m_Dao.GetAllWriteKnowledge();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteKnowledge", className);
                return null;
            }
        }

        /// <summary>
        /// 根据标题和内容获取知识
        /// </summary>
        /// <param name="m_Title"></param>
        /// <param name="m_Content"></param>
        /// <returns></returns>
        public IQueryable<WriteKnowledge> GetWriteKnowledgeByStringCondition(string m_Title, string m_Content)
        {
            try
            {
                WriteKnowledgeDao m_Dao = new WriteKnowledgeDao(DBContext);
                // Title and content strings are forwarded without checks; matching rules live in
                // the DAO.
                return m_Dao.GetWriteKnowledgeByStringCondition(m_Title, m_Content);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteKnowledgeByStringCondition", className);
                return null;
            }
        }


    }
}
