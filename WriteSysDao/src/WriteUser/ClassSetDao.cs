/*
 * Provides create, update, delete and query operations for ClassSet rows through one entity
 * context, which either comes from DBContextManager or is passed in by the caller. Most methods
 * log an exception with their own label and the class name and then rethrow it, while
 * GetAllClassCount returns 0 and GetAllClassSetByPage returns null instead. Methods returning
 * IQueryable hand back queries that have not been executed yet, so the context must still be
 * usable when the caller enumerates them. Writes report success only when SaveChanges reports at
 * least one affected entry.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteUser
{
    public class ClassSetDao
    {
        private const string className = "ClassSetDao";
        /// <summary>
        /// Shared by every method; it stays null if the default constructor's lookup throws,
        /// because that exception is swallowed there.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public ClassSetDao()
        {
            try
            {
                //采用默认初始化的数据
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Uses the caller's context as is, so entities loaded here are tracked by that same
        /// context and its SaveChanges.
        /// </summary>
        public ClassSetDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #region 班级管理
        #region 班级创建
        public bool InsertClassSet(ClassSet classSet)
        {
            try
            {
                DBContext.ClassSet.AddObject(classSet);
                // SaveChanges returns the number of entries written; an insert normally writes
                // one, so 0 maps to false.
                var num = DBContext.SaveChanges();
                if (num < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "InsertClassSet", className);
                throw e;
            }
        }
        #endregion
        #region 班级更新
        public bool UpdateClassSet(ClassSet classSet)
        {
            try
            {
                // First throws when no row has this ID, and that exception is logged and rethrown;
                // only ClassName and ClassDes are copied from the argument, and every other column
                // keeps its stored value.
                var m = DBContext.ClassSet.First(op => op.ClassSetID == classSet.ClassSetID);
                m.ClassName = classSet.ClassName;
                m.ClassDes = classSet.ClassDes;
                var num = DBContext.SaveChanges();
                if (num < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateClassSet", className);
                throw e;
            }
        }
        #endregion
        #region 班级删除
        public bool DeleteClassSet(int classSetId)
        {
            try
            {
                // The entity is loaded first because DeleteObject needs an attached object; a
                // missing ID makes First throw before anything is deleted.
                var m = DBContext.ClassSet.First(op => op.ClassSetID == classSetId);
                DBContext.ClassSet.DeleteObject(m);
                var num = DBContext.SaveChanges();
                if (num < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "DeleteClassSet", className);
                throw e;
            }
        }
        #endregion
        #region 班级查询
        public ClassSet GetClassSetById(int classSetId)
        {
            try
            {
                // First throws when nothing matches, so callers get an exception rather than null
                // for an unknown ID.
                var m = (from cSet in DBContext.ClassSet where cSet.ClassSetID == classSetId select cSet).First();
                return m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetClassSetById", className);
                throw e;
            }
        }

        public ClassSet GetClassSetBySetName(string classSetName)
        {
            try
            {
                // If several classes share this name, the newest (the one just added) is taken.
                var m = (from cSet in DBContext.ClassSet where cSet.ClassName == classSetName orderby cSet.ClassSetID descending select cSet).First();
                return m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetClassSetBySetName", className);
                throw e;
            }
        }
        public IQueryable<ClassSet> GetClassSetByClassSetName(string classSetName)
        {
            try
            {
                // Unlike GetClassSetBySetName, this returns every class with exactly this name,
                // and an empty result does not throw.
                var m = DBContext.ClassSet.Where(cSet => cSet.ClassName == classSetName);
                return m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetClassSetByClassSetName", className);
                throw e;
            }
        }
        public IQueryable<ClassSet> GetVagueClassSetByClassSetName(string classSetName)
        {
            try
            {
                // Contains on the name is translated into a database substring match, so the
                // results are partial-name hits.
                var m = DBContext.ClassSet.Where(cSet => cSet.ClassName.Contains(classSetName));
                return m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetVagueByClassSetName", className);
                throw e;
            }
        }

        public IQueryable<ClassSet> GetAllClassSet()
        {
            try
            {
                var m = from cSet in DBContext.ClassSet select cSet;
                return m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetAllClassSet", className);
                throw e;
            }
        }

        public int GetAllClassCount()
        {
            try
            {
                // Any failure, including a null context, returns 0 without logging, so an error
                // looks like an empty table.
                var classSetCount = (from m in DBContext.ClassSet select m).Count();
                return classSetCount;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public IQueryable<ClassSet> GetAllClassSetByPage(PageInfo page)
        {
            try
            {
                int listEnd = 0;
                // CurrentPage is zero-based: with CurrentPage 2 and PageSize 10, listEnd is 30,
                // the first Take keeps 30 rows, and the Skip of 20 with a Take of 10 below leaves
                // rows 21 to 30.
                listEnd = (page.CurrentPage + 1) * page.PageSize;
                var m = (from p in DBContext.ClassSet select p).Distinct().OrderBy(p => p.ClassSetID).Take(listEnd);
                // The ordering is applied before the first Take, so the page is taken from the
                // lowest ClassSetID rows.
                m = m.OrderBy(p => p.ClassSetID).Skip(page.CurrentPage * page.PageSize).Take(page.PageSize);
                return m;
            }
            catch (Exception e)
            {
                // This is logged under the GetAllClassSet label, and null is returned, so callers
                // must check for null before enumerating.
                WriteSysLog.PrintLog(e.ToString(), "GetAllClassSet", className);
                return null;
            }
        }

        public IQueryable<ClassSet> GetClassSetExerId(int ExerId)
        {
            try
            {
                // Each TeachExerClass link row for the exercise is followed to its ClassSet, so a
                // class linked twice appears twice.
                var classSet = (from m in DBContext.TeachExerClass where m.TeachExerId == ExerId select m).Select(m => m.ClassSet);
                return classSet;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetClassSetExerId", className);
                throw e;
            }
        }

        public IQueryable<ClassSet> GetClassSetByNoCheckClassTeaExer(int ExerId)
        {
            try
            {
                //先获取所有该套习题的学生
                var userIdList = (from m in DBContext.StuExer where m.TeachExerID == ExerId select m.SysUserID).ToList();
                // Each class of a matching student is returned once.
                var classSet = (from m in DBContext.Student where userIdList.Contains(m.SysUserID) select m.ClassSet).Distinct();
                return classSet;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetClassSetExerId", className);
                throw e;
            }
        }

        #endregion
        #endregion
    }
}
