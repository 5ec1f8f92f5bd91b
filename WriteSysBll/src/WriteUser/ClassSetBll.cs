/*
 * Gives callers a business layer over ClassSetDao for class records: each method builds a
 * ClassSetDao on the instance's DBContext, forwards one call, and hands back its result. Any
 * exception is logged through WriteSysLog with the method name and className. The method then
 * returns a fallback value instead: false, null or 0. GetClassSetByNoCheckClassTeaExer is the
 * exception to this pattern: it queries DBContext directly, going from exercise records to
 * students and then to their classes, and rethrows after logging. The context is fixed in the
 * constructor, so every call on one instance works against the same context.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao;
using WriteSysEntity.DB;
using WriteSysDao.WriteUser;
using WriteSysEntity.DBManager;
using System.Data.Objects.SqlClient;

#region 班级Bll
//功能说明：对班级进行相应的数据逻辑操作
//创建时间：2012年8月29日
#endregion

namespace WriteSysBll.WriteUser
{
    /// <summary>
    /// No DAO is kept as a field; a new ClassSetDao is made per call. All DAOs built by one
    /// instance therefore share the same DBContext and the entities it tracks.
    /// </summary>
    public class ClassSetBll
    {
        #region 初始化方法

        //类名
        const string className = "ClassSetBll";
        /// <summary>
        /// Either taken from DBContextManager or supplied by the caller. It stays null if the
        /// default lookup throws.
        /// </summary>
        WriteSysEntities DBContext;

        public ClassSetBll()
        {
            try
            {
                // Exceptions are swallowed, so DBContext may be null for every later call.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lets several Bll objects share one context, so their entities are tracked together.
        /// </summary>
        public ClassSetBll(WriteSysEntities mDBContext)
        {
            // The argument is stored without a null check.
            this.DBContext = mDBContext;
        }
        #endregion

        //向数据库插入一条班级(ClassSet)
        public bool InsertClassSet(ClassSet classSet)
        {
            // The DAO's boolean is passed back unchanged. Because an exception also yields false,
            // a caller can tell a refused insert from a failure only through the log.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层

                bool blRes = myClassSetDao.InsertClassSet(classSet);  //插入数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "InsertClassSet", className);
                return false;
            }
        }

        //向数据库修改一条班级(ClassSet)
        public bool UpdateClassSet(ClassSet classSet)
        {
            try
            {

                // The DAO is rebuilt on each call from the same DBContext, so updates see entities
                // loaded earlier through this instance.
                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层

                bool blRes = myClassSetDao.UpdateClassSet(classSet);  //修改数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "UpdateClassSet", className);
                return false;
            }
        }

        //向数据库删除一条班级(ClassSet)
        public bool DeleteClassSet(int classSetId)
        {
            // Only the id is passed on; finding and removing the row is left to ClassSetDao.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层

                bool blRes = myClassSetDao.DeleteClassSet(classSetId);  //删除数据库
                return blRes;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "DeleteClassSet", className);
                return false;
            }
        }

        //根据ID获取班级(ClassSet)
        public ClassSet GetClassSetById(int classSetId)
        {
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                ClassSet myClassSet = myClassSetDao.GetClassSetById(classSetId);

                // Null can come from the DAO when no row matches or from the catch below, and
                // callers see both cases the same way.
                return myClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetClassSetById", className);
                return null;
            }
        }

        /// <summary>
        /// 根据班级名称获取班级(ClassSet)---检查是否存在重复的班级名
        /// </summary>
        /// <param name="classSetName"></param>
        /// <returns></returns>
        public ClassSet GetClassSetBySetName(string classSetName)
        {
            // The duplicate-name check in the summary relies on the caller testing this result for
            // null. This method returns one ClassSet, while GetClassSetByClassSetName returns a
            // query holding every match.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                ClassSet myClassSet = myClassSetDao.GetClassSetBySetName(classSetName);

                return myClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetClassSetBySetName", className);
                return null;
            }
        }

        //通过班级名称获取班级(ClassSet)
        public IQueryable<ClassSet> GetClassSetByClassSetName(string classSetName)
        {
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                IQueryable<ClassSet> iqClassSet = myClassSetDao.GetClassSetByClassSetName(classSetName);

                // The query object is returned as the DAO built it, so a caller can add filters or
                // enumerate it.
                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetClassSetByClassSetName", className);
                return null;
            }
        }

        //通过班级名称模糊获取班级(ClassSet)
        public IQueryable<ClassSet> GetVagueClassSetByClassSetName(string classSetName)
        {
            // The DAO defines how loosely the name is matched; this method only forwards it.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                IQueryable<ClassSet> iqClassSet = myClassSetDao.GetVagueClassSetByClassSetName(classSetName);

                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetVagueClassSetByClassSetName", className);
                return null;
            }
        }

        //获取所有班级(ClassSet)
        public IQueryable<ClassSet> GetAllClassSet()
        {
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                IQueryable<ClassSet> iqClassSet = myClassSetDao.GetAllClassSet();

                // Null here means the DAO call threw, not that there are no classes; an empty set
                // comes back as a query with no rows.
                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetAllClassSet", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有班级数量
        /// </summary>
        /// <returns></returns>
        public int GetAllClassCount()
        {
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层

                //查询数据库
                int intClassCount = myClassSetDao.GetAllClassCount();
                return intClassCount;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetAllClassCount", className);
                // 0 is returned on failure too, so an error looks the same as having no classes.
                return 0;
            }
        }

        //(分页显示)获取所有班级(ClassSet)
        public IQueryable<ClassSet> GetAllClassSetByPage(PageInfo page)
        {
            // The PageInfo is passed through untouched. Page bounds and ordering are set by the
            // DAO.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                IQueryable<ClassSet> iqClassSet = myClassSetDao.GetAllClassSetByPage(page);

                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetAllClassSetByPage", className);
                return null;
            }
        }

        /// <summary>
        /// 根据作文分配练习Id，查询班级
        /// </summary>
        /// <param name="ExerId"></param>
        /// <returns></returns>
        public IQueryable<ClassSet> GetClassSetExerId(int ExerId)
        {
            // This variant takes its classes from the DAO's own exercise relation.
            // GetClassSetByNoCheckClassTeaExer instead derives them from the students who have
            // StuExer rows for the exercise.
            try
            {

                ClassSetDao myClassSetDao = new ClassSetDao(DBContext);      //声明班级数据库访问层


                //查询数据库
                IQueryable<ClassSet> iqClassSet = myClassSetDao.GetClassSetExerId(ExerId);

                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetClassSetExerId", className);
                return null;
            }
        }

        /// <summary>
        /// 根据作文分配练习Id，查询做了该练习的学生所在班级
        /// </summary>
        /// <param name="ExerId"></param>
        /// <returns></returns>
        public IQueryable<ClassSet> GetClassSetByNoCheckClassTeaExer(int ExerId)
        {
            // ToList runs the StuExer query immediately, so a failure there is caught and logged
            // below. It also turns the ids into an in-memory list, and the Contains in the next
            // query is checked against that list.
            try
            { 
                //查询数据库
                var userIdList = DBContext.StuExer.Where(m => m.TeachExerID == ExerId).Select(m=>m.SysUserID).ToList();
                // Each class of those students, once. An empty id list gives an empty result.
                var iqClassSet = DBContext.Student.Where(m => userIdList.Contains(m.SysUserID)).Select(m => m.ClassSet).Distinct();
                // The Distinct query over Student is returned without being run; it executes when
                // the caller enumerates it, after this try has been left.
                return iqClassSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.ToString(),
                    "GetClassSetExerId", className);
                // Unlike the other methods, this one rethrows after logging, so callers must
                // handle the exception.
                throw ex;
            }
        }
    }
}
