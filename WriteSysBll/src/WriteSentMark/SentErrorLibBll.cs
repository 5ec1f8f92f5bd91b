/*
 * Maintains typical faulty-sentence comment records by delegating insert, update, delete, lookup
 * by id and full listing to SentErrorLibDao. The DAO is rebuilt on each call over the context
 * fixed in the constructor. Each method logs any exception through WriteSysLog.PrintLog with its
 * name and className. It then returns false for writes or null for reads.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteSentMark
{
    /// <summary>
    /// 典型病句点评表（SentErrorLib）的业务处理类
    /// </summary>
    public class SentErrorLibBll
    {
        private const string className = "SentErrorLibBll";
        /// <summary>
        /// Shared by every DAO this object creates; the constructors are its only writers.
        /// </summary>
        private WriteSysEntities DBContext;

        public SentErrorLibBll()
        {
            // A failure to get the context is ignored silently, leaving DBContext null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Lets the caller supply the context, so these records share it with the caller's other
        /// operations.
        /// </summary>
        public SentErrorLibBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 添加

        /// <summary>
        /// 添加典型病句点评表（SentErrorLib）
        /// </summary>
        /// <param name="m_SentErrorLib">典型病句点评表实体</param>
        /// <returns>是否插入成功</returns>
        public bool InsertSentErrorLib(SentErrorLib m_SentErrorLib)
        {
            try
            {
                WriteSysDao.WriteSentMark.SentErrorLibDao SentErrorLibDao = new WriteSysDao.WriteSentMark.SentErrorLibDao(DBContext);
                // The DAO's answer is returned; an exception becomes false after logging.
                return SentErrorLibDao.InsertSentErrorLib(m_SentErrorLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentErrorLib", className);
                return false;
            }
        }
        #endregion

        #region 修改

        /// <summary>
        /// 修改典型病句点评表（SentErrorLib）
        /// </summary>
        /// <param name="m_SentErrorLib">典型病句点评表实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateSentErrorLib(SentErrorLib m_SentErrorLib)
        {
            try
            {
                WriteSysDao.WriteSentMark.SentErrorLibDao SentErrorLibDao = new WriteSysDao.WriteSentMark.SentErrorLibDao(DBContext);
                // The entity is forwarded whole. An update that throws is logged and reported as
                // false.
                return SentErrorLibDao.UpdateSentErrorLib(m_SentErrorLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentErrorLib", className);
                return false;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除典型病句（SentErrorLib）
        /// </summary>
        /// <param name="m_SentErrorLibId">典型病句点评表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteSentErrorLib(int m_SentErrorLibId)
        {
            try
            {
                WriteSysDao.WriteSentMark.SentErrorLibDao SentErrorLibDao = new WriteSysDao.WriteSentMark.SentErrorLibDao(DBContext);
                // Deletes by id. An unsuccessful delete and a thrown exception both give false.
                return SentErrorLibDao.DeleteSentErrorLib(m_SentErrorLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentErrorLib", className);
                return false;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据典型病句Id查询病句（SentErrorLib）
        /// </summary>
        /// <param name="m_SentErrorLibId">典型病句点评表Id</param>
        /// <returns>典型病句点评表实体</returns>
        public SentErrorLib GetSentErrorLibById(int m_SentErrorLibId)
        {
            try
            {
                WriteSysDao.WriteSentMark.SentErrorLibDao SentErrorLibDao = new WriteSysDao.WriteSentMark.SentErrorLibDao(DBContext);
                // A null result can come from a missing id or from a caught exception.
                return SentErrorLibDao.GetSentErrorLibById(m_SentErrorLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentErrorLibById", className);
                return null;
            }
        }

        /// <summary>
        ///  获取所有典型病句点评表（SentErrorLib）
        /// </summary>
        /// <returns>所有典型病句点评表实体</returns>
        public IQueryable<SentErrorLib> GetAllSentErrorLib()
        {
            try
            {
                WriteSysDao.WriteSentMark.SentErrorLibDao SentErrorLibDao = new WriteSysDao.WriteSentMark.SentErrorLibDao(DBContext);
                // Returns the DAO's query as is. If evaluation is deferred, errors while
                // enumerating it reach the caller instead of this catch.
                return SentErrorLibDao.GetAllSentErrorLib();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentErrorLib", className);
                return null;
            }
        }
        #endregion
    }
}
