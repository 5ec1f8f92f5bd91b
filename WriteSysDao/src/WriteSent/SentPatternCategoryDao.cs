/*
 * Reads and writes SentPatternCategory rows through one WriteSysEntities context held per
 * instance. Each write method stages a change on that context, calls SaveChanges, and returns
 * false when fewer than one row was affected. Lookups by ID use First, so a missing ID raises an
 * exception instead of returning null. Every method logs the exception message with its own method
 * name and this class name, then rethrows. The query methods return IQueryable objects that have
 * not run yet and stay tied to the same context.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteSent
{
    public class SentPatternCategoryDao
    {
        private const string className = "SentPatternCategoryDao";
        /// <summary>
        /// Shared by every method. SaveChanges on it commits every pending change the context
        /// tracks, including changes staged by other code that uses the same context.
        /// </summary>
        private WriteSysEntities DBContext;
       
        public SentPatternCategoryDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Lets callers pass in an existing context, so that several data-access objects work on
        /// the same context and save through it.
        /// </summary>
        public SentPatternCategoryDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入句型类别
        /// </summary>
        /// <param name="m_SentPatternCategory">The m_ sent pattern category.</param>
        /// <returns></returns>
        public bool InsertSentPatternCategory(WriteSysEntity.DB.SentPatternCategory m_SentPatternCategory)
        {
            try
            {
                // The new entity is only staged here. Nothing reaches the database until
                // SaveChanges on the next line.
                DBContext.AddToSentPatternCategory(m_SentPatternCategory);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentPatternCategory", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改句型类别
        /// </summary>
        /// <param name="m_SentPatternCategory">The m_ sent pattern category.</param>
        /// <returns></returns>
        public bool UpdateSentPatternCategory(WriteSysEntity.DB.SentPatternCategory m_SentPatternCategory)
        {
            try
            {
               // Loads the tracked entity by ID and copies only the name onto it; other fields of
               // the argument are ignored. First throws when no row has that ID, and the catch
               // below handles it.
               var temp_SentPatternCategory = DBContext.SentPatternCategory.First(p => p.SentPatternCategoryID == m_SentPatternCategory.SentPatternCategoryID);
               temp_SentPatternCategory.SentPatternCategoryName = m_SentPatternCategory.SentPatternCategoryName;
               int result = DBContext.SaveChanges();

               if (result < 1)
                   return false;

               return true;

            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentPatternCategory", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除句型类别
        /// </summary>
        /// <param name="m_SentPatternCategoryId">The m_ sent pattern category id.</param>
        /// <returns></returns>
        public bool DeleteSentPatternCategory(int m_SentPatternCategoryId)
        {
            try
            {
                WriteSysEntity.DB.SentPatternCategory m_SentPatternCategory = DBContext.SentPatternCategory.First(p => p.SentPatternCategoryID == m_SentPatternCategoryId);
                // DeleteObject only marks the loaded entity. The row is removed when SaveChanges
                // runs.
                DBContext.DeleteObject(m_SentPatternCategory);
                int result = DBContext.SaveChanges();
               
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception e)
            {

                WriteSysLog.PrintLog(e.Message, "DeleteSentPatternCategory", className);
                throw e;
            }
        }
        
        /// <summary>
        /// 根据句型类别Id得到一个对象实体
        /// </summary>
        /// <param name="m_SentPatternCategoryId">The m_ sent pattern category id.</param>
        /// <returns></returns>
        public SentPatternCategory GetSentPatternCategoryById(int m_SentPatternCategoryId)
        {
            try
            {
                // A missing ID makes First throw instead of returning null, so callers cannot test
                // the result for null to detect absence.
                IQueryable<SentPatternCategory> query = from m in DBContext.SentPatternCategory
                            where m.SentPatternCategoryID == m_SentPatternCategoryId
                            select m;
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentPatternCategoryById", className);
                throw e;
            }
        }


        /// <summary>
        /// 得到所有句型类别实体
        /// </summary>
        /// <returns></returns>
        public IQueryable<SentPatternCategory> GetAllSentPatternCategory()
        {
            try
            {
                IQueryable<SentPatternCategory> query = from m in DBContext.SentPatternCategory
                                            select m;

                // The query has not run yet. Its SQL runs when the caller enumerates it, so
                // database errors then surface outside this try block, and the context must still
                // be usable at that point.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentPatternCategory", className);
                throw e;
            }
        }
    }
}
