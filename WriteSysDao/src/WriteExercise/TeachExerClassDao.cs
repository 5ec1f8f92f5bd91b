/*
 * Manages TeachExerClass rows, which pair a TeachExerId with a ClassSetId, through a
 * WriteSysEntities context that is either passed in or obtained from DBContextManager. Insert and
 * delete methods stage changes, call SaveChanges and report success as a bool. Lookups return
 * either a single entity or a deferred IQueryable. Failures are logged with a method name and the
 * className tag, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    public class TeachExerClassDao
    {
        private const string className = "TeachExerClassDao";
        WriteSysEntities DBContext;
        /// <summary>
        /// Gets the context from DBContextManager. If that call throws, the exception is discarded
        /// and DBContext stays null. Each later method then fails with a NullReferenceException,
        /// which is logged and rethrown.
        /// </summary>
        public TeachExerClassDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Uses a context shared with the caller. This DAO and any others built on the same
        /// instance see and save one another's pending changes.
        /// </summary>
        public TeachExerClassDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加电子教案发布班级
        /// </summary>
        /// <param name="m_TeachExerClass">电子教案发布班级对象</param>
        /// <returns>添加成功返回true,否则返回false</returns>
        public bool InsertTeachExerClass(TeachExerClass m_TeachExerClass)
        {
            try
            {
                // SaveChanges returns the number of entries written. A count of at least one,
                // which may include other pending changes on the context, gives true.
                DBContext.AddToTeachExerClass(m_TeachExerClass);
                int c = DBContext.SaveChanges();
                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改电子教案发布班级
        /// </summary>
        /// <param name="m_TeachExerClass">电子教案发布班级对象</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateTeachExerClass(TeachExerClass m_TeachExerClass)
        {
            try
            {
                // Saves whatever changes are already pending on the context. The row is updated
                // only if the caller changed an entity loaded through this same context before
                // calling. Otherwise 0 entries are written and false is returned.
                int c = DBContext.SaveChanges();
                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除电子教案发布班级
        /// </summary>
        /// <param name="m_TeachExerClassId">电子教案发布班级Id</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteTeachExerClass(int m_TeachExerClassId)
        {
            try
            {
                // First throws InvalidOperationException when the id is absent. That exception is
                // logged and rethrown rather than turned into false.
                TeachExerClass teachExerClass = DBContext.TeachExerClass.First(p => p.TeachExerClassId == m_TeachExerClassId);
                DBContext.DeleteObject(teachExerClass);
                int c = DBContext.SaveChanges();
                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过电子教案发布班级Id查找
        /// </summary>
        /// <param name="m_TeachExerClassId">电子教案发布班级Id</param>
        /// <returns>查找到的电子教案发布班级对象，若无对象返回空</returns>
        public TeachExerClass GetTeachExerClassById(int m_TeachExerClassId)
        {
            try
            {
                var owner = from m in DBContext.TeachExerClass where m.TeachExerClassId == m_TeachExerClassId select m;
                // First throws when nothing matches, so this never returns null. Callers must
                // expect an exception for an unknown id.
                TeachExerClass user = owner.First();
                return user;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachExerClassById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获得所有的电子教案发布班级对象
        /// </summary>
        /// <returns>查找到的电子教案发布班级对象IQueryable</returns>
        public IQueryable<TeachExerClass> GetAllTeachExerClass()
        {
            try
            {
                IQueryable<TeachExerClass> result = (from m in DBContext.TeachExerClass select m);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过电子教案发布Id查找电子教案发布班级
        /// </summary>
        /// <returns>查找到的电子教案发布班级对象IQueryable</returns>
        public IQueryable<TeachExerClass> GetTeachExerClassByExerId(int ExerId)
        {
            try
            {
                // The query is deferred and runs only when enumerated, so its errors appear at the
                // caller, not in this catch.
                var result = from m in DBContext.TeachExerClass where m.TeachExerId == ExerId  select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过电子教案班级群组Id查找电子教案发布班级
        /// </summary>
        /// <returns>查找到的电子教案发布班级对象IQueryable</returns>
        public IQueryable<TeachExerClass> GetTeachExerClassByClassId(int ClassId)
        {
            try
            {
                var result = from m in DBContext.TeachExerClass where m.ClassSetId == ClassId select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerClass", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过电子教案发布Id删除对应的班级
        /// </summary>
        public bool DeleteTeachExerClassByExerId(int m_TeachExerId)
        {
            try
            {
                // The matching rows are listed first. Each is then reloaded by its key, deleted
                // and saved in its own SaveChanges call, so a failure partway leaves the earlier
                // deletions committed.
                List<TeachExerClass> classList = DBContext.TeachExerClass.Where(m => m.TeachExerId == m_TeachExerId).ToList<TeachExerClass>();
                foreach (TeachExerClass item in classList)
                {
                    TeachExerClass teachExerClass = DBContext.TeachExerClass.First(p => p.TeachExerClassId == item.TeachExerClassId);
                    DBContext.DeleteObject(teachExerClass);
                    DBContext.SaveChanges();
                }
                // True is returned even when no row matched the id.
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerClass", className);
                throw ex;
            }
        }


        /// <summary>
        /// Removes every row for a class group, using one SaveChanges per row. Returns true even
        /// when no row matched.
        /// </summary>
        public bool DeleteTeachExerClassByClassId(int m_ClassId)
        {
            try
            {
                List<TeachExerClass> classList = DBContext.TeachExerClass.Where(m => m.ClassSetId == m_ClassId).ToList<TeachExerClass>();
                foreach (TeachExerClass item in classList)
                {
                    // The lookup is by ClassSetId, not by the row key. It relies on the previous
                    // deletion having been saved, so that the next First finds a row that still
                    // remains.
                    TeachExerClass teachExerClass = DBContext.TeachExerClass.First(p => p.ClassSetId == item.ClassSetId);
                    DBContext.DeleteObject(teachExerClass);
                    DBContext.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerClassByClassId", className);
                throw ex;
            }
        }

    }
}
