/*
 * Handles reference document records for exercises. It supports insert, update, and delete by id
 * or by exercise id. It also supports lookup by id, by stored physical address or by exercise id,
 * and a full listing. Each call creates a RefDocDao on this instance's DBContext and returns its
 * result, or logs the exception message and returns false or null. Two constructors decide where
 * the context comes from, so a caller can share one context between this and other Bll objects.
 */
using System;
using System.Linq;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteExercise
{
    public class RefDocBll
    {
        private const string className = "RefDocBll";
        /// <summary>
        /// Used by every RefDocDao this class creates. It is null if the parameterless constructor
        /// failed to obtain a context.
        /// </summary>
        WriteSysEntities DBContext;
        public RefDocBll()
        {
            // Any exception from DBContextManager is swallowed, leaving DBContext null.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the caller's context as given; the caller keeps control of its lifetime.
        /// </summary>
        public RefDocBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入RefDoc信息
        /// </summary>
        /// <param name="m_RefDoc">RefDoc实例</param>
        /// <returns>操作是否成功</returns>
        public bool InsertRefDoc(RefDoc m_RefDoc)
        {
            try
            {
                // A new DAO per call over the shared context; its boolean is returned as is.
                RefDocDao refDocDao = new RefDocDao(DBContext);
                return refDocDao.InsertRefDoc(m_RefDoc);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertRefDoc", className);
                // False here hides the exception from the caller; only its message reaches the
                // log.
                return false;
            }
        }

        /// <summary>
        /// 修改RefDoc信息
        /// </summary>
        /// <param name="m_RefDoc">RefDoc实例</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateRefDoc(RefDoc m_RefDoc)
        {
            try
            {
                RefDocDao refDocDao = new RefDocDao(DBContext);
                return refDocDao.UpdateRefDoc(m_RefDoc);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateRefDoc", className);
                return false;
            }
        }
        /// <summary>
        /// 删除RefDoc信息
        /// </summary>
        /// <param name="m_RefDocId">RefDoc编号</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteRefDoc(int m_RefDocId)
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                return rdDao.DeleteRefDoc(m_RefDocId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteRefDoc", className);
                return false;
            }
        }

        /// <summary>
        /// 通过作业id删除参考文章
        /// </summary>
        /// <param name="teachExerId">作业id</param>
        /// <returns></returns>
        public bool DeleteRefDocByExerId(int teachExerId)
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                // Keyed by exercise id rather than document id; which documents are removed is
                // decided by the DAO.
                return rdDao.DeleteRefDocByExerId(teachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteRefDocByExerId", className);
                return false;
            }
        }
        /// <summary>
        /// 查询某条RefDoc
        /// </summary>
        /// <param name="m_RefDocId">RefDoc编号</param>
        /// <returns>返回RefDoc实体</returns>
        public RefDoc GetRefDocById(int m_RefDocId)
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                // Returns the DAO's result for the id unchanged, null included.
                return rdDao.GetRefDocById(m_RefDocId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRefDocById", className);
                return null;
            }
        }

        public RefDoc GetRefDocByPhysicalAddress(string PhysicalAddress)
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                // PhysicalAddress is passed unchanged to the DAO for the lookup.
                return rdDao.GetRefDocByPhysicalAddress(PhysicalAddress);
            }
            catch (Exception ex)
            {
                // Logged under the name GetRefDoc, not this method's full name.
                WriteSysLog.PrintLog(ex.Message, "GetRefDoc", className);
                return null;
            }
        }


        /// <summary>
        /// 通过作业id查找参考文章
        /// </summary>
        /// <param name="ExerId">作业id</param>
        /// <returns></returns>
        public RefDoc GetRefDocByExerId(int ExerId)
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                // Returns one RefDoc chosen by the DAO for the exercise id, or null on exception.
                return rdDao.GetRefDocByExerId(ExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRefDocByExerId", className);
                return null;
            }
        }


        /// <summary>
        /// 查询所有RefDoc信息，返回信息列表
        /// </summary>
        /// <returns>返回RefDoc列表</returns>
        public IQueryable<RefDoc> GetAllRefDoc()
        {
            try
            {
                RefDocDao rdDao = new RefDocDao(DBContext);
                // If the DAO's query is deferred, it runs only when the caller enumerates it,
                // outside this try block.
                return rdDao.GetAllRefDoc();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllRefDoc", className);
                // Null rather than an empty query on failure.
                return null;
            }
        }
    }
}
