/*
 * Adds, saves, deletes and looks up SelfExerCategory records through one Entity Framework
 * ObjectContext kept in DBContext, including a query for all categories of one SelfExerId. Changes
 * are staged on the context and committed by SaveChanges, and its count of written entries decides
 * the returned bool. Single-record lookups and deletes find their row with First, so an unknown id
 * throws; list methods return queries that have not yet run. Every exception is logged with the
 * method and class name and then rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteDocument;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 自由练习分类数据访问类
    /// </summary>
    public class SelfExerCategoryDao
    {
        private const string className = "SelfExerCategoryDao";
        /// <summary>
        /// Held for the object's lifetime and used by every method, so entities read here stay
        /// tracked by it and are written by a later UpdateSelfExerCategory.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public SelfExerCategoryDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        /// <summary>
        ///[解释：参数预留给协作使用] 构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文对象</param>
        public SelfExerCategoryDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入新建分类
        /// </summary>
        /// <param name="m_SelfExerCategory">单个自由练习分类对象</param>
        /// <returns>"true"代表插入成功，"false"代表插入失败</returns>
        public bool InsertSelfExerCategory(SelfExerCategory m_SelfExerCategory)
        {
            try
            {
                // Marks the new category as Added; SaveChanges below writes it, and a result of 0
                // would return false.
                DBContext.AddToSelfExerCategory(m_SelfExerCategory);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新自由练习分类
        /// </summary>
        /// <param name="m_SelfExerCategory">"需待修改的整个自由练习分类对象"</param>
        /// <returns>"true"代表更新成功，"false"代表更新失败</returns>
        public bool UpdateSelfExerCategory(SelfExerCategory m_SelfExerCategory)
        {
            try
            {
                // Saves whatever DBContext is tracking without reading m_SelfExerCategory, so
                // edits must be made on an entity from this context, e.g. one from
                // GetSelfExerCategoryById, and any unrelated pending changes are saved too.
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除自由练习分类
        /// </summary>
        /// <param name="m_SelfExerCategoryId">自由练习分类Id</param>
        /// <returns>"true"代表删除成功，"false"代表删除失败</returns>
        public bool DeleteSelfExerCategory(int m_SelfExerCategoryId)
        {
            try
            {
                // An unknown id makes First throw before anything is marked, and the catch logs
                // and rethrows it.
                SelfExerCategory m_SelfExerCategory = this.DBContext.SelfExerCategory.First(p => p.SelfExerCategoryId == m_SelfExerCategoryId);
                DBContext.DeleteObject(m_SelfExerCategory);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个自由练习分类
        /// </summary>
        /// <param name="m_SelfExerCategoryId">自由练习分类ID</param>
        /// <returns>"自由练习分类对象"</returns>
        public SelfExerCategory GetSelfExerCategoryById(int m_SelfExerCategoryId)
        {
            try
            {
                var q = DBContext.SelfExerCategory.Where(m => m.SelfExerCategoryId == m_SelfExerCategoryId);
                // First executes the query now and throws InvalidOperationException if no category
                // has this id.
                return q.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerCategoryById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有自由练习分类
        /// </summary>
        /// <returns>自由练习分类列表</returns>
        public IQueryable<SelfExerCategory> GetAllSelfExerCategory()
        {
            try
            {
                // This is an identity projection over the whole table; nothing runs until the
                // caller enumerates it.
                var types = DBContext.SelfExerCategory.Select(m => m);
                return types;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerCategory", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取某一个份自由练习的所有分类
        /// </summary>
        /// <param name="selfExerId">自由练习Id</param>
        /// <returns>自由练习分类列表</returns>
        public IQueryable<SelfExerCategory> GetAllSelfExerCategoryByExerId(int selfExerId)
        {
            try
            {
                // Returns a filter that has not yet run; a selfExerId with no categories gives an
                // empty sequence, not an exception.
                var types = DBContext.SelfExerCategory.Where(m => m.SelfExerId == selfExerId);
                return types;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerCategoryByExerId", className);
                throw ex;
            }
        }
    }
}
