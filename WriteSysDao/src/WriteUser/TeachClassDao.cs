/*
 * Creates, changes, deletes and reads TeachClass rows, each of which ties a system user
 * (SysUserID) to a class set (ClassSetID) with a start and end date. All methods work on one
 * shared Entity Framework context, and write methods return true when SaveChanges reports at least
 * one written row. Every method catches any exception, logs its message with a method label and
 * className, then rethrows it. Query methods return deferred IQueryable results, so the SQL runs
 * only when the caller enumerates them. By then these try blocks have exited, so failures at that
 * point are not logged here, and the context must still be open.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteUser
{
    public class TeachClassDao
    {
        /// <summary>
        /// Passed as the class label to WriteSysLog.PrintLog in every catch block.
        /// </summary>
        private const string className = "TeachClassDao";//当前类或虚方法名，用于打印调试信息
        //创建DBContext
        private WriteSysEntities DBContext;
        //构造方法
        public TeachClassDao()
        {
            try
            {
                // If getting the context throws, the exception is dropped and DBContext stays
                // null. Each later call then fails inside its own try, where the failure is logged
                // and rethrown.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }
        //构造方法（传递Context过来的「给其它方法调用的构造方法」）
        public TeachClassDao(WriteSysEntities mDBContext)
        {
            // The caller supplies and keeps ownership of the context, so this class's work is
            // tracked and saved on that same context.
            DBContext = mDBContext;
        }
        //===============================从数据库中增删改查数据==========================//

        /// <summary>
        /// 往数据库中插入数据
        /// </summary>
        public bool InsertTeachClass(TeachClass m_TeachClass)
        {
            try
            {
                DBContext.AddToTeachClass(m_TeachClass);
                // SaveChanges returns the number of objects written. Inserting one row normally
                // gives 1 and so true; 0 gives false.
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeachClass", className);
                throw ex;
            }
        }
        /// <summary>
        /// 更新数据库中的信息
        /// </summary>
        public bool UpdateTeachClass(TeachClass m_TeachClass)
        {
            try
            {
                // First throws when no row has this id, so a missing record comes back as a logged
                // exception rather than false.
                TeachClass item = DBContext.TeachClass.First(p => p.TeachClassId == m_TeachClass.TeachClassId);

                // Only these four columns are copied onto the tracked row; its key is left as it
                // is.
                item.SysUserID = m_TeachClass.SysUserID;
                item.ClassSetID = m_TeachClass.ClassSetID;
                item.StartDate = m_TeachClass.StartDate;
                item.EndDate = m_TeachClass.EndDate;

                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeachClass", className);
                throw ex;
            }
        }
        /// <summary>
        /// 从数据库中删除某人上的班
        /// </summary>
        public bool DeleteTeachClass(int m_TeachClassId)
        {
            try
            {
                // A missing id makes First throw, so the result false is reached only when
                // SaveChanges writes nothing.
                TeachClass item = DBContext.TeachClass.First(p => p.TeachClassId==m_TeachClassId);
                DBContext.DeleteObject(item);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中删除某人上的班
        /// </summary>
        public bool DeleteTeachClassByUserId(int m_UserId)
        {
            try
            {
                // Every link of the teacher is removed. First throws when the teacher has none.
                // That exception is logged and rethrown, so the caller sees an exception, not false.
                TeachClass item = DBContext.TeachClass.First(p => p.SysUserID==m_UserId);
                // ToList loads every matching row before any is marked deleted. The database sees
                // the deletes only at SaveChanges, so three links for one user give a result of 3.
                foreach (TeachClass link in DBContext.TeachClass.Where(p => p.SysUserID==m_UserId).ToList())
                    DBContext.DeleteObject(link);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClassByUserId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据班级ID从数据库中删除记录
        /// </summary>
        public bool DeleteTeachClassByClassSetId(int classSetId)
        {
            try
            {
                // As above, every link of this class is deleted, and a class with no links makes
                // First throw.
                TeachClass item = DBContext.TeachClass.First(p => p.ClassSetID==classSetId);
                // The links are loaded first, then marked deleted, and removed together by the
                // single SaveChanges below.
                foreach (TeachClass link in DBContext.TeachClass.Where(p => p.ClassSetID==classSetId).ToList())
                    DBContext.DeleteObject(link);
                int result = DBContext.SaveChanges();
                if (result >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachClassByClassSetId", className);
                throw ex;
            }
        }
        /// <summary>
        /// 通过id号获取TeachClass对象
        /// </summary>
        public TeachClass GetTeachClassById(int m_TeachClassId)
        {
            try
            {
                // Where plus First runs the query at once, so an unknown id throws here and is
                // logged.
                return DBContext.TeachClass.Where(m => m.TeachClassId == m_TeachClassId).First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassById", className);
                throw ex;
            }
        }
        /// <summary>
        /// 获取数据库中所有的记录-班级ID和用户ID关联的记录表
        /// </summary>
        public IQueryable<TeachClass> GetAllTeachClass()
        {
            try
            {
                // Returns the whole table as a query. No rows are read until the caller enumerates
                // it.
                var q = from m in DBContext.TeachClass select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClass", className);
                throw ex;
            }
        }
        /// <summary>
        /// 返回数据库中所有的教学班记录的总长度
        /// </summary>
        public int GetAllTeachClassCount()
        {
            try
            {
                // Count runs immediately in the database. Distinct over whole rows with unique
                // keys leaves the row count unchanged.
                var q = (from m in DBContext.TeachClass select m).Distinct().Count();
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClassCount", className);
                throw ex;
            }
        }
        //获取所有的教师发布的班级记录
        public IQueryable<TeachClass> GetAllTeachClassByPage(PageInfo page)
        {
            try
            {
                // CurrentPage counts from zero, so PageSize 10 and CurrentPage 2 skip 20 and take
                // 10, returning records 21 to 30.
                var classCount = (from m in DBContext.TeachClass select m).Distinct();
                // LINQ to Entities needs an OrderBy before Skip. Ordering by ClassSetID and then
                // by the key gives each row a fixed position, so pages do not overlap or skip
                // rows.
                classCount = classCount.OrderBy(m => m.ClassSetID).ThenBy(m => m.TeachClassId).Skip(page.PageSize * page.CurrentPage).Take(page.PageSize);

                return classCount;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachClassByPage", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过班级ID获取记录表
        /// </summary>
        public IQueryable<TeachClass> GetTeachClass(int m_ClassSetId)
        {
            try
            {
                // Unlike the First-based lookups, an unknown class id yields an empty result here,
                // not an exception.
                var q = from m in DBContext.TeachClass where m.ClassSetID == m_ClassSetId select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClass", className);
                throw ex;
            }
        }
        /// <summary>
        ///通过教师ID获取一系列的班级
        /// </summary>
        public IQueryable<TeachClass> GetTeachClassByTeaId(int m_TeaId)
        {
            try
            {
                var q = from m in DBContext.TeachClass where m.SysUserID == m_TeaId select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByTeaId", className);
                throw ex;
            }
        }

        /// <summary>
        ///通过教师ID获取一系列的班级
        /// </summary>
        public IQueryable<TeachClass> GetTeachClassByTeaIdByTime(int m_TeaId)
        {
            try
            {
                // EndDate is compared with the current time when the query runs, not when this
                // method is called. A link ending exactly at that moment is excluded.
                var q = from m in DBContext.TeachClass where m.SysUserID == m_TeaId && m.EndDate>DateTime.Now select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByTeaId", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据條件教师ID（班级删除时用到）
        /// </summary>
        public IQueryable<TeachClass> GetTeachClassByCondition(int m_ClassSetId, int m_SysUserId)
        {
            try
            {
                // Both conditions must hold. Nothing here limits the result to one row, so callers
                // get every link of that user to that class.
                var q = from m in DBContext.TeachClass where m.ClassSetID == m_ClassSetId && m.SysUserID == m_SysUserId select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByCondition", className);
                throw ex;
            }
        }
        /// <summary>
        ///通过教师ID获取可获得权限的班级（按班级名查询）
        /// </summary>
        public IQueryable<TeachClass> GetTeachClassByTeaIdByClassName(int m_SysUserId, string m_ClassName)
        {
            try
            {
                // Follows the ClassSet navigation property and matches ClassName exactly, so the
                // name test happens in the joined class-set row.
                var q = from m in DBContext.TeachClass where m.ClassSet.ClassName == m_ClassName && m.SysUserID == m_SysUserId select m;
                return q;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachClassByCondition", className);
                throw ex;
            }
        }
    }
}
