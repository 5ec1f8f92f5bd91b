/*
 * Stores, changes, removes and reads Endowed records through one Entity Framework ObjectContext
 * held in DBContext. Writes are staged on the context and committed by SaveChanges, and the count
 * of written entries becomes the returned bool. Lookups and deletes by id use First, so they throw
 * when nothing matches. Every failure is logged with the method and class name and then rethrown
 * to the caller.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDocument
{
    /// <summary>
    /// 范文赋分数据访问类
    /// </summary>
    public class EndowedDao
    {
        private const string className = "EndowedDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public EndowedDao()
        {
            try { DBContext = DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        /// <summary>
        ///[解释：参数预留给协作使用] 构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文对象</param>
        public EndowedDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入范文赋分
        /// </summary>
        /// <param name="m_Endowed">单个范文赋分对象</param>
        /// <returns>"true"代表插入成功，"false"代表插入失败</returns>
        public bool InsertEndowed(Endowed m_Endowed)
        {
            try
            {
                DBContext.AddToEndowed(m_Endowed);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertEndowed", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新范文赋分
        /// </summary>
        /// <param name="m_Endowed">"需待修改的整个范文赋分对象"</param>
        /// <returns>"true"代表更新成功，"false"代表更新失败</returns>
        public bool UpdateEndowed(Endowed m_Endowed)
        {
            try
            {
                // The argument is never read: this only commits changes that DBContext already
                // tracks. The caller must edit an entity obtained from this same context, e.g.
                // from GetEndowedById, before calling; with no pending changes it returns false.
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateEndowed", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除范文赋分
        /// </summary>
        /// <param name="m_EndowedId">"范文赋分Id"</param>
        /// <returns>"true"代表删除成功，"false"代表删除失败</returns>
        public bool DeleteEndowed(int m_EndowedId)
        {
            try
            {
                // First throws when no record has this id, so a missing id reaches the caller as a
                // logged exception, not as false.
                Endowed m_Endowed = this.DBContext.Endowed.First(p => p.EndowedId == m_EndowedId);
                DBContext.DeleteObject(m_Endowed);
                int Result = DBContext.SaveChanges();
                if (Result >= 1)
                    return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteEndowed", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取范文赋分
        /// </summary>
        /// <param name="m_EndowedId">"范文赋分Id"</param>
        /// <returns>"范文赋分对象"</returns>
        public Endowed GetEndowedById(int m_EndowedId)
        {
            try
            {
                var qtype = DBContext.Endowed.Where(m => m.EndowedId == m_EndowedId);
                // First runs the query here, so the returned entity is tracked by DBContext and
                // can be edited and then saved with UpdateEndowed.
                return qtype.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEndowedById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有的范文赋分
        /// </summary>
        /// <returns>范文赋分列表</returns>
        public IQueryable<Endowed> GetAllEndowed()
        {
            try
            {
                // The identity Select leaves the whole table as a query that has not run; it runs,
                // and any error surfaces, only when the caller enumerates it, outside this try.
                var types = DBContext.Endowed.Select(m => m);
                return types;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllEndowed", className);
                throw ex;
            }
        }
    }
}
