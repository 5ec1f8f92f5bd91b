/*
 * Inserts, updates, deletes and queries Department rows through a WriteSysEntities context that is
 * either fetched from DBContextManager or supplied by the caller. Writes go through the Department
 * object set and are committed by SaveChanges inside each call, returning true when at least one
 * row changed. Lookups by id throw when nothing matches, while name searches return unexecuted
 * IQueryable results that run only when enumerated. Failures are logged with the full exception
 * text and this class name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;
namespace WriteSysDao.WriteUser
{
    public class DepartmentDao
    {
        #region Constructors
        public DepartmentDao()
        {
            // A failing GetDBContext is swallowed, leaving DBContext null, so each later call
            // throws, logs and rethrows a NullReferenceException.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            {
            }
        }
 

        public DepartmentDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region Variables
        private const string className = "DepartmentDao";
        private WriteSysEntities DBContext;
        #endregion

        #region Business实现

        /// <summary>
        /// 向数据库中插入一条信息记录
        /// </summary>
        /// <param name="classSet"></param>
        /// <returns></returns>
        public bool InsertDepartment(Department classSet)
        {

            try
            {
                // AddObject only marks the row as added; nothing reaches the database until
                // SaveChanges on the next line.
                DBContext.Department.AddObject(classSet);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "InsertDepartment", className);
                throw ex;
            }
        }


        /// <summary>
        /// 更新数据库中的一条信息记录
        /// </summary>
        /// <param name="classSet"></param>
        /// <returns></returns>
        public bool UpdateDepartment(Department classSet)
        {
            try
            {
                // First throws when no department has this id. Only DepartmentName and
                // DepartmentDes are copied from the argument.
                Department classSetUpd = DBContext.Department.First(op => op.DepartmentID == classSet.DepartmentID);
                classSetUpd.DepartmentName = classSet.DepartmentName;
                classSetUpd.DepartmentDes = classSet.DepartmentDes;
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "UpdateDepartment", className);
                throw ex;
            }
        }

        /// <summary>
        ///  删除数据库中的一条信息记录
        /// </summary>
        /// <param name="departmentId"></param>
        public bool DeleteDepartment(int departmentId)
        {
            try
            {
                // A missing id throws from First before anything is marked for deletion.
                Department department = DBContext.Department.First(op => op.DepartmentID == departmentId);
                DBContext.Department.DeleteObject(department);
                int iCount = DBContext.SaveChanges();
                if (iCount >= 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "DeleteDepartment", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据编号Id获取数据库中对应编号Id的信息记录
        /// </summary>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        public Department GetDepartmentById(int departmentId)
        {
            try
            {
                var query = from cSet in DBContext.Department where cSet.DepartmentID == departmentId select cSet;
                // First throws InvalidOperationException on no match, so a missing id ends in a
                // logged and rethrown exception rather than a null return.
                Department finalResult = query.First();
                return finalResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetDepartmentById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据部门名获取数据库中的信息记录
        /// </summary>
        /// <param name="departmentName"></param>
        /// <returns></returns>
        public IQueryable<Department> GetDepartmentByDepartmentName(string departmentName)
        {
            try
            {
                // Exact equality on the name; the result can hold several rows or none, and runs
                // only when enumerated.
                var query = from cSet in DBContext.Department where cSet.DepartmentName == departmentName select cSet;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetDepartmentByDepartmentName", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据部门名从数据库中模糊匹配查询所有部门记录
        /// </summary>
        /// <param name="departmentName"></param>
        /// <returns></returns>
        public IQueryable<Department> GetVagueDepartmentByDepartmentName(String departmentName)
        {
            try
            {
                // Contains is turned by the query provider into a substring match, so a fragment
                // of a name finds every department whose name includes it; an empty string matches
                // every row with a non-null name.
                var query = from cSet in DBContext.Department where cSet.DepartmentName.Contains(departmentName) select cSet;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetVagueByDepartmentName", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取数据库中所有的信息记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<Department> GetAllDepartment()
        {
            try
            {
                // Returns the whole table as a deferred query; callers can add filters or paging
                // before it runs.
                var query = from cSet in DBContext.Department select cSet;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(), "GetAllDepartment", className);
                throw ex;
            }
        }
        #endregion
    }
}
