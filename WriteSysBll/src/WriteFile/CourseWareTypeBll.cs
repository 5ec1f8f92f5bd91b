/*
 * Business layer for courseware categories: it looks up a category name, lists categories by
 * teacher ID, and adds or deletes a category. Each method wraps a CourseWareTypeDao around the
 * shared DBContext and returns the DAO's value. On an exception, the name lookup returns a fixed
 * uncategorized label, the list returns null, and the add and delete methods return false, each
 * after logging the message.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteFile;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteFile
{
    public class CourseWareTypeBll
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const String className = "CourseTypeBll";
        /// <summary>
        /// Obtained in a constructor and passed to every CourseWareTypeDao built here.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public CourseWareTypeBll()
        {
            // A throwing GetDBContext is silently ignored, leaving DBContext null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public CourseWareTypeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 根据课件类别ID获取类别名称
        /// </summary>
        /// <param name="id">课件类别ID</param>
        /// <returns>课件类别名称</returns>
        public String GetCourseTypeNameByID(int id)
        {
            try
            {
                CourseWareTypeDao courseType = new CourseWareTypeDao(this.DBContext);
                return courseType.GetCourseTypeNameByID(id);
            }
            catch(Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetCourseTypeNameByID", className);
                // On error a fixed label is returned instead of null, so callers always receive a
                // displayable string from this path.
                return "未分类";
            }
            
        }

        public IQueryable<CourseWareType> GetAllCourseTypeByTea(int id) 
        {
            try
            {
                CourseWareTypeDao courseType = new CourseWareTypeDao(this.DBContext);
                // id is forwarded unchanged; how categories are selected for it is up to the DAO.
                // A failure yields null, not an empty query.
                return courseType.GetAllCourseTypeByTea(id);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllCourseType", className);
                return null;
            }
        }

        /// <summary>
        /// 插入课件类别
        /// </summary>
        /// <param name="mCourseType">课件类别</param>
        /// <returns>是否成功</returns>
        public bool AddCourseType(CourseWareType mCourseType)
        {
            try
            {
                CourseWareTypeDao coursetype = new CourseWareTypeDao(DBContext);
                // Returns the DAO's own success flag, or false if the DAO throws.
                return coursetype.AddCourseType(mCourseType);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "AddCourseType", className);
                return false;
            }
        }

        public bool DeleteCourseType(int id)
        {
            try
            {
                CourseWareTypeDao coursetype = new CourseWareTypeDao(DBContext);
                return coursetype.DeleteCourseType(id);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExerNotice", className);
                return false;
            }
        }
    }
}
