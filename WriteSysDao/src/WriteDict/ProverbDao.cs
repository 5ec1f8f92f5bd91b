/*
 * Stores, edits, deletes and looks up Proverb records through one WriteSysEntities context held by
 * each instance, which is either taken from DBContextManager or passed in by the caller. Writes go
 * through the context and then SaveChanges, and the count of entries saved becomes a true or false
 * result. Single-row lookups use First, so they throw when no row matches. The search methods only
 * build IQueryable objects and return them unrun, so the database is queried when the caller
 * enumerates them. Each data method logs a caught exception with a method label and className,
 * then rethrows it.
 */
using System;
using System.Linq;
using System.Data.Objects;

using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class ProverbDao
    {
        /// <summary>
        /// Passed as the class argument to WriteSysLog.PrintLog in every catch block, so each log
        /// entry names this DAO.
        /// </summary>
        const string className = "ProverbDao";
        /// <summary>
        /// Shared by all methods of the instance, and entities loaded through it stay tracked,
        /// which is what lets UpdateProverb change a loaded row and then save it.
        /// </summary>
        WriteSysEntities DBContext;
        public ProverbDao()
        {
            // Any exception from DBContextManager.GetDBContext is caught and discarded, so
            // construction always completes and DBContext then keeps its default null value.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            {
               
            }
        }

        /// <summary>
        /// 构造方法的形参过程
        /// </summary>
        /// <param name="mDBContext"></param>
        public ProverbDao(WriteSysEntities mDBContext)
        {
            // Passing one context to several DAOs lets their pending changes be tracked together,
            // and any SaveChanges call on that context writes all of them.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加一条谚语
        /// </summary>
        /// <param name="m_Proverb"></param>
        /// <returns></returns>
        public bool InsertProverb(Proverb m_Proverb)
        {
            try
            {
                // AddToProverb only marks the entity as added in the context; nothing reaches the
                // database until SaveChanges runs.
                DBContext.AddToProverb(m_Proverb);

                // SaveChanges returns the number of entries it wrote, and zero maps to false. A
                // database error throws instead, and the catch below logs and rethrows it.
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改一条谚语
        /// </summary>
        /// <param name="m_Proverb"></param>
        /// <returns></returns>
        public bool UpdateProverb(Proverb m_Proverb)
        {
            try
            {
                // First throws when no row has this ProverbID, so a missing record ends in the
                // catch block rather than a false return. Only content, source and type id are
                // copied, and other properties of m_Proverb are ignored.
                Proverb newProverb = DBContext.Proverb.First(p => p.ProverbID == m_Proverb.ProverbID);
                newProverb.ProverbContent = m_Proverb.ProverbContent;
                newProverb.ProverbSource = m_Proverb.ProverbSource;
                newProverb.ProverbTypeId = m_Proverb.ProverbTypeId;
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除一条谚语
        /// </summary>
        /// <param name="m_ProverbId"></param>
        /// <returns></returns>
        public bool DeleteProverb(int m_ProverbId)
        {
            try
            {
                // A missing id throws here, as in UpdateProverb. DeleteObject then marks the
                // tracked row for removal when SaveChanges runs.
                Proverb proverb = DBContext.Proverb.First(p => p.ProverbID == m_ProverbId);
                DBContext.DeleteObject(proverb);
                int result = DBContext.SaveChanges();
                if (result < 1)
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据ID查询谚语
        /// </summary>
        /// <param name="m_ProverbId"></param>
        /// <returns></returns>
        public Proverb GetProverbById(int m_ProverbId)
        {
            Proverb _Proverb;
            try
            {
                var query = from m in DBContext.Proverb
                            where m.ProverbID == m_ProverbId
                            select m;

                // First runs the query at once, inside the try, so a missing id is logged and
                // rethrown and the method never returns null.
                _Proverb = query.First();
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbById", className);
                throw e;
            }

            return _Proverb;
        }

        /// <summary>
        /// 全部谚语的查询
        /// </summary>
        /// <returns></returns>
        public IQueryable<Proverb> GetAllProverb()
        {
            try
            {
                IQueryable<Proverb> result;

                // The query is only built here. It runs when the caller enumerates it, after this
                // method has returned, so database errors at that point are not caught or logged
                // here.
                result = from m in DBContext.Proverb
                         select m;

                return result;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllProverb", className);
                throw e;
            }
        }

        /// <summary>
        /// 代写谚语的查询
        /// </summary>
        /// <param name="modelContent"></param>
        /// <param name="modelSource"></param>
        /// <param name="cmbLevel"></param>
        /// <returns></returns>
        public IQueryable<Proverb> GetProverbByStringCondition1(string modelContent, string modelSource,int cmbLevel)
        {

            IQueryable<Proverb> result1;
            try
            {
                result1 = null;

                // Each later where clause is stacked on top of this type filter, so a row must
                // meet every condition that is applied.
                result1 = from p in DBContext.Proverb
                          where p.ProverbTypeId.Equals(cmbLevel)
                          select p;
               
                result1 = from m in result1
                           select m;

                // A null or "" content adds no content filter.
                if (!string.IsNullOrEmpty(modelContent))
                {
                    result1 = from myResult in result1
                              where myResult.ProverbContent.Contains(modelContent)
                              select myResult;
                }

                // The source check also skips input made only of whitespace. A source of "  "
                // trims to empty and adds no filter, while a content of " " passes the check above
                // and still adds a Contains(" ") filter.
                if (modelSource != null && modelSource.Trim() != string.Empty)
                {
                    result1 = from myResult in result1
                              where myResult.ProverbSource.Contains(modelSource)
                              select myResult;
                }
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllProverb", className);
                throw e;
            }

            return result1;
        }

        /// <summary>
        /// 代写谚语的查询
        /// </summary>
        /// <param name="modelContent"></param>
        /// <param name="modelSource"></param>
        /// <returns></returns>
        public IQueryable<Proverb> GetProverbByStringCondition(string modelContent, string modelSource)
        {

            IQueryable<Proverb> result1;
            try
            {
                result1 = null;

                result1 = from m in DBContext.Proverb
                          select m;

                // Only an exact empty string is skipped here. A null argument is not equal to
                // string.Empty, so it still adds a Contains filter.
                if (modelContent != string.Empty)
                {
                    result1 = from myResult in result1
                              where myResult.ProverbContent.Contains(modelContent)
                              select myResult;
                }

                // The source argument follows the same rule, so "" skips this filter and any other
                // value, including null or spaces, adds it.
                if (modelSource != string.Empty)
                {
                    result1 = from myResult in result1
                              where myResult.ProverbSource.Contains(modelSource)
                              select myResult;
                }
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllProverb", className);
                throw e;
            }
            return result1;
        }

        /// <summary>
        /// 根据谚语类型查询谚语
        /// </summary>
        /// <param name="m_ProverbTypeId"></param>
        /// <returns></returns>
        public IQueryable<Proverb> GetProverbByTypeId(int m_ProverbTypeId)
        {
            IQueryable<Proverb> result1;
            try
            {
                // Deferred like the other searches, so the ProverbTypeId comparison runs only when
                // the caller enumerates the result.
                result1 = from m in DBContext.Proverb
                          where m.ProverbTypeId == m_ProverbTypeId
                          select m;
            }
            catch (System.Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbByTypeId", className);
                throw e;
            }

            return result1;
        }
    }
}
