/*
 * Wraps the ClauseSentType entity set of an Entity Framework object context in insert, update,
 * delete and lookup methods. Each write stages a change on the context field and then calls
 * SaveChanges at once. The count of written objects is turned into a bool. The id lookup runs
 * immediately, while the list lookups hand back deferred IQueryable objects. Every caught
 * exception is logged with the method name and className, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;


namespace WriteSysDao.WriteDict
{
    /// <summary>
    /// 从句类型数据库操作DAO
    /// </summary>
    public class ClauseSentTypeDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog together with each method's name, so log entries show
        /// which DAO and method failed.
        /// </summary>
        const string className = "ClauseSentTypeDao";

        /// <summary>
        /// Entities fetched through this context stay tracked by it. That tracking is how the
        /// update and delete methods can load an object, change or remove it, and persist the
        /// result with SaveChanges.
        /// </summary>
        WriteSysEntity.DB.WriteSysEntities DBContext;

       
        public ClauseSentTypeDao()
        { 
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { 
            
            }
        }

        /// <summary>
        /// Lets a caller hand in an existing context, so several DAOs can work on the same tracked
        /// entities and have them written by one SaveChanges.
        /// </summary>
        public ClauseSentTypeDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        } 
        
        #region ClauseSentTypeDao 增删改查


        /// <summary>
        /// 添加从句类型
        /// </summary>
        /// <param name="m_ClauseSentType"></param>
        /// <returns></returns>
        public bool InsertClauseSentType(ClauseSentType m_ClauseSentType)
        {
            try
            {
                // AddToClauseSentType only stages the entity as added; nothing reaches the
                // database until SaveChanges runs on the next line.
                DBContext.AddToClauseSentType(m_ClauseSentType);
                // SaveChanges returns the number of objects written, so a single new row gives 1
                // and the method returns true.
                int result = DBContext.SaveChanges();
                if (result > 0){ 
                    return true; 
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertClauseSentType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新从句类型
        /// </summary>
        /// <param name="m_ClauseSentType"></param>
        /// <returns></returns>
        public bool UpdateClauseSentType(ClauseSentType m_ClauseSentType)
        {
            try
            {
                // First throws InvalidOperationException when no row has this ClauseTypeId. That
                // exception lands in the catch, is logged and rethrown, so a missing id never
                // produces a false return.
                ClauseSentType updateClauseSentType = DBContext.ClauseSentType.First(p => p.ClauseTypeId == m_ClauseSentType.ClauseTypeId);
                // Only the name is copied; every other property of the argument is ignored. If the
                // new name equals the stored one, no change is tracked, SaveChanges returns 0 and
                // the method returns false even though the row exists.
                updateClauseSentType.ClauseTypeName = m_ClauseSentType.ClauseTypeName;

                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateClauseSentType", className);
                throw ex;
            }

        }

        /// <summary>
        /// 删除从句类型
        /// </summary>
        /// <param name="m_ClauseSentTypeId"></param>
        /// <returns></returns>
        public bool DeleteClauseSentType(int m_ClauseSentTypeId)
        {
            try
            {
                // The row is loaded first because DeleteObject works on a tracked entity. A
                // missing id makes First throw before anything is marked for deletion.
                ClauseSentType deleteClauseSentType = DBContext.ClauseSentType.First(p => p.ClauseTypeId == m_ClauseSentTypeId);
                DBContext.DeleteObject(deleteClauseSentType);
                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteClauseSentType", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据从句类型ID查询从句类型
        /// </summary>
        /// <param name="m_ClauseSentTypeId"></param>
        /// <returns></returns>
        public ClauseSentType GetClauseSentTypeById(int m_ClauseSentTypeId)
        {
            try
            {

                // The query filters on the id, so First below either returns the first match or
                // throws when no row has that id. It never returns null.
                IQueryable<ClauseSentType> dbClauseSentType = from m in DBContext.ClauseSentType
                                                where m.ClauseTypeId == m_ClauseSentTypeId
                                                select m;


                ClauseSentType result = dbClauseSentType.First();

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseSentTypeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有从句类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<ClauseSentType> GetAllClauseSentType()
        {
            try
            {
                // Returned without executing. The SQL runs only when the caller enumerates the
                // result, against this DAO's context, so that context must still be usable at that
                // point.
                IQueryable<ClauseSentType> result = from m in DBContext.ClauseSentType
                                            select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllClauseSentType", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据关键词查询从句类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<ClauseSentType> GetClauseSentTypeByWord(string wordKey)
        {
            try
            {
                // Contains becomes a substring match on ClauseTypeName; a key of "ob" would match
                // a name such as "object clause". Like GetAllClauseSentType, the query is deferred
                // until the caller enumerates it.
                IQueryable<ClauseSentType> result = from m in DBContext.ClauseSentType
                                                    where m.ClauseTypeName.Contains(wordKey)
                                                    select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordDictByWord", className);
                throw ex;
            }
        }
        #endregion
    }
}
