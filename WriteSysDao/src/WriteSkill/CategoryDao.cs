/*
 * Gives create, read, update and delete access to Category rows through an Entity Framework object
 * context. Writes finish with SaveChanges, whose count decides the boolean result, and lookups by
 * CategoryID use First, so they throw on a missing id. Updating accepts either a category tracked
 * by the context or a detached copy whose values are applied to the tracked row with the same key.
 * Failures are logged with the method and class name and rethrown.
 */
using System;
using System.Linq;
using System.Data;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects.DataClasses;
namespace WriteSysDao.WriteSkill
{
    public class CategoryDao
    {
        const string className = "CategoryDao";
        /// <summary>
        /// All operations share this context; a category loaded from it and edited in place is
        /// saved by UpdateCategory without further steps.
        /// </summary>
        private WriteSysEntities DBContext;

        public CategoryDao()
        {
            try
            {
                // If DBContextManager throws, the exception is swallowed and DBContext remains
                // null.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public CategoryDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 新增一条分类
        /// </summary>
        /// <param name="m_Category">entity</param>
        /// <returns></returns>
        public bool InsertCategory(Category m_Category)
        {
            try
            {
                DBContext.AddToCategory(m_Category);
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改一条分类
        /// </summary>
        /// <param name="m_Category">entity</param>
        /// <returns></returns>
        public bool UpdateCategory(Category m_Category)
        {
            // A detached category has its values copied onto the tracked row with the same key;
            // a category loaded through this same context is saved as it is.
            try
            {
                if (m_Category.EntityState == EntityState.Detached)
                {
                    object current;
                    // CreateEntityKey takes the key from m_Category's CategoryID.
                    // TryGetObjectByKey finds that row in the context or loads it from the
                    // database, and returns false when it does not exist, which leaves nothing to
                    // apply.
                    if (this.DBContext.TryGetObjectByKey(this.DBContext.CreateEntityKey("Category", m_Category), out current))
                        this.DBContext.ApplyCurrentValues("Category", m_Category);
                }
                // If the key was not found and nothing else is pending, SaveChanges writes nothing
                // and the method returns false.
                int res = this.DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id删除一条分类
        /// </summary>
        /// <param name="m_CategoryId">Category ID</param>
        /// <returns></returns>
        public bool DeleteCategory(int m_CategoryId)
        {
            try
            {
                // First throws when no category has this id.
                Category Result = this.DBContext.Category.First(p => p.CategoryID == m_CategoryId);
                this.DBContext.DeleteObject(Result);
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id获取分类
        /// </summary>
        /// <param name="m_CategoryId">Category ID</param>
        /// <returns></returns>
        public Category GetCategoryById(int m_CategoryId)
        {
            try
            {
                IQueryable<Category> iResult = from m in DBContext.Category
                                                             where m.CategoryID == m_CategoryId
                                                             select m;
                Category doResult = iResult.First();
                return doResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCategoryById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有分类列表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Category> GetAllCategory()
        {
            try
            {
                // Returned unexecuted: the query runs, and any database error appears, only when
                // the caller enumerates it.
                IQueryable<Category> iResult = (from m in DBContext.Category
                                                select m);
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllCategory", className);
                throw ex;
            }
        }
    }
}
