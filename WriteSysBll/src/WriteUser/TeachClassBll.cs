/*
 * Offers class (TeachClass) operations: insert, update, and delete by id, user id or class set id.
 * It also provides lookups by id, class set, teacher, or teacher and class name, plus paging and a
 * total count. Each operation goes to a TeachClassDao built per call on this instance's DBContext.
 * Most methods log the exception message and return false or null. GetAllTeachClassCount,
 * GetAllTeachClassByPage and GetTeachClassByTeaIdByTime log and then rethrow, so their callers
 * must handle exceptions themselves. The context comes from DBContextManager or from the caller.
 */
using System;
using System.Linq;
using WriteSysDao.WriteUser;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteUser
{
    public class TeachClassBll
    {
        /// <summary>
        /// Combined with the method name in every log entry this class writes.
        /// </summary>
        private const string className = "TeachClassBll";
        /// <summary>
        /// Shared by all DAOs created here. It is null if the default constructor could not obtain
        /// a context.
        /// </summary>
        WriteSysEntities DBContext;
        public TeachClassBll()
        {
            // The exception is dropped, so a missing context only surfaces when a method runs.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the caller's context without checks, so several Bll objects can work through one
        /// context.
        /// </summary>
        public TeachClassBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }





        /// <summary>
        /// 插入TeachClass信息
        /// </summary>
        /// <param name="m_TeachClass">TeachClass实例</param>
        /// <returns>操作是否成功</returns>
        public bool InsertTeachClass(TeachClass m_TeachClass)
        {
            // False comes either from the DAO or from a caught exception.
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                return tcDao.InsertTeachClass(m_TeachClass);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeachClass", className);
                return false;
            }
        }

        /// <summary>
        /// 修改TeachClass信息
        /// </summary>
        /// <param name="m_TeachClass">TeachClass实例</param>
        /// <returns>操作是否成功</returns>
        public bool UpdateTeachClass(TeachClass m_TeachClass)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                return tcDao.UpdateTeachClass(m_TeachClass);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeachClass", className);
                return false;
            }
        }

        /// <summary>
        /// 删除TeachClass信息
        /// </summary>
        /// <param name="m_TeachClassId">TeachClass编号</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteTeachClass(int m_TeachClassId)
        {
            try
            {
                // The id is forwarded unchanged; the DAO decides what a missing id returns.
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                return tcDao.DeleteTeachClass(m_TeachClassId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClass", className);
                return false;
            }
        }


        /// <summary>
        /// 通过UserId删除班级
        /// </summary>
        /// <param name="m_TeachClassId">老师Id</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteTeachClassByUserId(int m_TeachClassId)
        {
            try
            {
                // The argument m_TeachClassId is handed to DeleteTeachClassByUserId, so the DAO
                // treats it as the user id.
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                return tcDao.DeleteTeachClassByUserId(m_TeachClassId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClassByUserId", className);
                return false;
            }
        }


        /// <summary>
        /// 通过ClassSetId删除班级
        /// </summary>
        /// <param name="classSetId">ClassSetId</param>
        /// <returns>操作是否成功</returns>
        public bool DeleteTeachClassByClassSetId(int classSetId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Keyed by class set id; how many classes are removed is decided by the DAO.
                return tcDao.DeleteTeachClassByClassSetId(classSetId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClassByClassSetId", className);
                return false;
            }
        }

        /// <summary>
        /// 查询一条TeachClass信息
        /// </summary>
        /// <param name="m_TeachClassId">TeachClass编号</param>
        /// <returns>TeachClass实例</returns>
        public TeachClass GetTeachClassById(int m_TeachClassId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Returns the DAO's result unchanged, null included.
                return tcDao.GetTeachClassById(m_TeachClassId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有TeachClass信息，返回信息列表
        /// </summary>
        /// <returns>TeachClass列表</returns>
        public IQueryable<TeachClass> GetAllTeachClass()
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // If the DAO defers the query, exceptions during enumeration happen outside this
                // try block.
                return tcDao.GetAllTeachClass();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClass", className);
                return null;
            }
        }

        /// <summary>
        /// 查询TeachClass总行数
        /// </summary>
        /// <returns></returns>
        public int GetAllTeachClassCount()
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Unlike most methods here, no fallback value is returned: the count either comes
                // back or the exception propagates.
                return tcDao.GetAllTeachClassCount();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClassCount", className);
                // throw ex rethrows the same exception object but restarts its stack trace here,
                // so the trace no longer shows where inside TeachClassDao it arose.
                throw ex;
            }
        }

        /// <summary>
        /// 分页
        /// </summary>
        public IQueryable<TeachClass> GetAllTeachClassByPage(PageInfo page)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // page is forwarded unchanged; how PageInfo's fields select the rows is defined in
                // the DAO.
                return tcDao.GetAllTeachClassByPage(page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClassByPage", className);
                // Rethrows after logging, like GetAllTeachClassCount, so callers receive the
                // exception.
                throw ex;
            }
        }

        /// <summary>
        /// 查询管理员管理的班级信息，返回信息列表
        /// </summary>
        /// <param name="m_ClassSetId">原班号</param>
        /// <returns>TeachClass列表</returns>
        public IQueryable<TeachClass> GetTeachClass(int m_ClassSetId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Filters by class set id; returns null on failure rather than an empty query.
                return tcDao.GetTeachClass(m_ClassSetId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClass", className);
                return null;
            }
        }

        /// <summary>
        /// 查询某个老师的所有班级信息
        /// </summary>
        /// <param name="m_TeaId">老师编号</param>
        /// <returns>TeachClass列表</returns>
        public IQueryable<TeachClass> GetTeachClassByTeaId(int m_TeaId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Filters by teacher id; failures are logged and turned into null.
                return tcDao.GetTeachClassByTeaId(m_TeaId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByTeaId", className);
                return null;
            }
        }

        public IQueryable<TeachClass> GetTeachClassByTeaIdByTime(int m_TeaId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Unlike GetTeachClassByTeaId, exceptions here are logged and rethrown rather than
                // turned into null.
                return tcDao.GetTeachClassByTeaIdByTime(m_TeaId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByTeaIdByTime", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件查询班级
        /// </summary>
        /// <param name="m_ClassSetId">原班号</param>
        /// <param name="m_SysUserId">操作员id</param>
        /// <returns></returns>
        public IQueryable<TeachClass> GetTeachClassByCondition(int m_ClassSetId, int m_SysUserId)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // Both ids go to the DAO together, and it decides how they combine into the
                // filter.
                return tcDao.GetTeachClassByCondition(m_ClassSetId, m_SysUserId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByCondition", className);
                return null;
            }
        }

        public IQueryable<TeachClass> GetTeachClassByTeaIdByClassName(int m_SysUserId, string m_ClassName)
        {
            try
            {
                TeachClassDao tcDao = new TeachClassDao(DBContext);
                // The class name string is passed unchanged; matching is left to the DAO.
                return tcDao.GetTeachClassByTeaIdByClassName(m_SysUserId, m_ClassName);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByTeaIdByClassName", className);
                // Null on failure, so callers must null-check before enumerating.
                return null;
            }
        }
    }
}
