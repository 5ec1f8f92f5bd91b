/*
 * Handles department (专业) records for the rest of the program by delegating to DepartmentDao.
 * Exact and fuzzy name lookups, a listing, lookup by id, and insert, update and delete are
 * offered. The context is fetched in the parameterless constructor or injected by the caller, and
 * each method wraps a new DAO around it. On an exception the method logs ex.ToString() instead of
 * only the message, so the log holds the exception type, message and stack trace. It then returns
 * false or null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteUser;

namespace WriteSysBll.WriteUser
{
    public class DepartmentBll
    {
        #region 用于Lou的宏
        /// <summary>
        /// Class tag included in each log entry written here.
        /// </summary>
        private const string className = "DepartmentBll";
        #endregion

        /// <summary>
        /// Context used by every DepartmentDao this instance creates.
        /// </summary>
        private WriteSysEntities DBContext;
        public DepartmentBll()
        {
            try
            {
                // If this throws, the exception is ignored and DBContext remains null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Stores a caller-owned context so several business objects can share it; the argument is
        /// not checked.
        /// </summary>
        public DepartmentBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入专业
        /// </summary>
        /// <param name="classSet"></param>
        /// <returns></returns>
        public bool InsertDepartment(Department classSet)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // The Department arrives in the parameter named classSet and is passed to the DAO
                // as is.
                bool result = m_Dao.InsertDepartment(classSet);
                return result;
            }
            catch (Exception ex)
            {
                // ToString includes inner exceptions and the stack trace, which helps when the DAO
                // fails inside the data layer.
                WriteSysLog.PrintLog(ex.ToString(), "InsertDepartment", className);
                return false;
            }

        }

        /// <summary>
        /// 更新专业
        /// </summary>
        /// <param name="classSet"></param>
        /// <returns></returns>
        public bool UpdateDepartment(Department classSet)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Forwards the entity to the DAO's update; false covers both a reported failure
                // and a caught exception.
                bool result = m_Dao.UpdateDepartment(classSet);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateDepartment", className);
                return false;
            }

        }

        /// <summary>
        /// 删除单条专业
        /// </summary>
        /// <param name="classSetId"></param>
        /// <returns></returns>
        public bool DeleteDepartment(int classSetId)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Deletes the single department with this id; the outcome comes from the DAO.
                bool result = m_Dao.DeleteDepartment(classSetId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteDepartment", className);
                return false;
            }

        }

        /// <summary>
        /// 根据Id获取单个专业
        /// </summary>
        /// <param name="classSetId"></param>
        /// <returns></returns>
        public Department GetDepartmentById(int classSetId)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Null is returned when the DAO throws; any other result, including one for a
                // missing id, comes straight from the DAO.
                Department ClassSet = m_Dao.GetDepartmentById(classSetId);
                return ClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetDepartmentById", className);
                return null;
            }
        }

        /// <summary>
        /// 根据名称获取单个专业
        /// </summary>
        /// <param name="classSetName"></param>
        /// <returns></returns>
        public IQueryable<Department> GetDepartmentByDepartmentName(string classSetName)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Although the summary says a single department, the result is a query, so it can
                // hold zero or several matches for the name.
                IQueryable<Department> ClassSet = m_Dao.GetDepartmentByDepartmentName(classSetName);
                return ClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetDepartmentByDepartmentName", className);
                return null;
            }
        }

        /// <summary>
        /// 根据名称获取模糊查询的结果
        /// </summary>
        /// <param name="classSetName"></param>
        /// <returns></returns>
        public IQueryable<Department> GetVagueDepartmentByDepartmentName(string classSetName)
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Fuzzy lookup by name; how partial matches are found is decided in the DAO.
                IQueryable<Department> ClassSet = m_Dao.GetVagueDepartmentByDepartmentName(classSetName);
                return ClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetVagueDepartmentByDepartmentName", className);
                return null;
            }
        }


        /// <summary>
        /// 获取所有专业
        /// </summary>
        /// <returns></returns>
        public IQueryable<Department> GetAllDepartment()
        {
            try
            {
                DepartmentDao m_Dao = new DepartmentDao(DBContext);
                // Returns the DAO's query over all departments, or null after a logged exception.
                IQueryable<Department> ClassSet = m_Dao.GetAllDepartment();
                return ClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllDepartment", className);
                return null;
            }
        }


    }
}
