/*
 * Provides CourseWare insert, update, delete and query operations by passing each request to a new
 * CourseWareDao built on this instance's DBContext. Whatever the DAO throws is caught inside the
 * method, logged with the method name and className, and replaced by false or null. Callers
 * therefore see status values instead of exceptions. The queries return the DAO's IQueryable,
 * including one filtered by a caller-supplied list of nullable IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteFile;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteFile
{
    public class CourseWareBll
    {
        /// <summary>
        /// Class label passed with each log call from this class.
        /// </summary>
        private const string className = "CourseWareBll";

        /// <summary>
        /// Context given to every CourseWareDao below. It stays null if the default constructor's
        /// lookup throws.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public CourseWareBll()
        {
            // Any exception from GetDBContext is dropped, so the object is created even without a
            // context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the supplied context unchanged, including null.
        /// </summary>
        public CourseWareBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入课件材料信息
        /// </summary>
        /// <param name="m_CourseWare">课件材料实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool InsertCourseWare(CourseWare m_CourseWare)
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                // The entity is forwarded without checks at this layer.
                bool bRet = mCourseWareDao.InsertCourseWare(m_CourseWare);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertCourseWare",className);
                // false here covers both a caught exception and a false result from the DAO.
                return false;
            }

        }

        /// <summary>
        /// 更新课件材料信息
        /// </summary>
        /// <param name="m_CourseWare">课件材料实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool UpdateCourseWare(CourseWare m_CourseWare)
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                bool bRet = mCourseWareDao.UpdateCourseWare(m_CourseWare);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateCourseWare",className);
                return false;
            }
            
        }

        /// <summary>
        /// 删除课件材料信息
        /// </summary>
        /// <param name="m_CourseWareId">课件材料ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteCourseWare(int m_CourseWareId)
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                // Only the ID reaches the DAO. A missing row is handled, or not, there.
                bool bRet = mCourseWareDao.DeleteCourseWare(m_CourseWareId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCourseWare",className);
                return false;
            }
           
        }

        /// <summary>
        /// 查询课件材料，根据ID号
        /// </summary>
        /// <param name="m_CourseWareId">课件材料ID</param>
        /// <returns>CourseWare类的对象</returns>
        public CourseWare GetCourseWareById(int m_CourseWareId)
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                // Returns null after a caught exception, so check it before use.
                CourseWare mCourseWare = mCourseWareDao.GetCourseWareById(m_CourseWareId);
                return mCourseWare;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCourseWareById",className);
                return null;
            }
          
        }

        /// <summary>
        /// 查询所有课件材料
        /// </summary>
        /// <returns>CourseWare类列表</returns>
        public IQueryable<CourseWare> GetAllCourseWare()
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                IQueryable<WriteSysEntity.DB.CourseWare> mCourseWares = mCourseWareDao.GetAllCourseWare();
                // No filter or ordering is added here.
                return mCourseWares;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllCourseWare",className);
                return null;
            }

        }

        /// <summary>
        /// 根据班级和学生列表查询该班该学生的课件材料
        /// </summary>
        /// <param name="UserList">班级列表和学生列表</param>
        /// <returns>CourseWare类列表</returns>
        public IQueryable<CourseWare> GetCourseWare(List<int?> UserList)
        {
            try
            {
                CourseWareDao mCourseWareDao = new CourseWareDao(DBContext);
                // The list is forwarded as is. CourseWareDao.GetCourseWare decides how entries are
                // matched and what a null entry or an empty list yields.
                IQueryable<WriteSysEntity.DB.CourseWare> mCourseWares = mCourseWareDao.GetCourseWare(UserList);
                return mCourseWares;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCourseWare", className);
                // Returns null rather than an empty query when an exception is caught.
                return null;
            }
        }
    }
}
