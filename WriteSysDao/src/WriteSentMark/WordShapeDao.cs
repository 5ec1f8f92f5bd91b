/*
 * Reads and writes the WordShape table through an Entity Framework object context that every
 * method of an instance shares, taken from DBContextManager or passed in. Inserts and deletes save
 * immediately, and an update saves whatever changes are pending on that context. Each method that
 * catches an exception logs it with its method name and then throws it again, so callers see every
 * failure as an exception rather than a false or null result.
 */
namespace WriteSysDao.WriteSentMark
{
    using System;
    using System.Linq;
    using System.Data.Linq;
    using System.Data.Objects.SqlClient;
    using System.Data.Objects;
    using System.Linq.Expressions;
    using WriteSysEntity;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBManager;
    using WriteSysUtil;

    public class WordShapeDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog with the method name so the log shows where an error came
        /// from.
        /// </summary>
        private const string className = "WordShapeDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造
        /// </summary>
        public WordShapeDao()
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
        /// 构造函数
        /// </summary>
        public WordShapeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public Boolean InsertWordShape(WordShape m_WordShape)
        {
            try
            {
                DBContext.AddToWordShape(m_WordShape);
                // SaveChanges returns the count of entries written; adding one row gives 1 and so
                // true.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordShape", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public Boolean UpdateWordShape(WordShape m_WordShape)
        {
            try
            {
                // Saves whatever changes are pending on this context, so the entity must have been
                // loaded through the same context and edited before this call. With nothing
                // pending, SaveChanges returns 0 and the method returns false.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordShape", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public Boolean DeleteWordShape(int m_WordShapeId)
        {
            try
            {
                // First throws when no row has the id; that error is logged and thrown again to
                // the caller.
                WordShape m_WordShape = DBContext.WordShape.First(p => p.WordShapeId == m_WordShapeId);
                DBContext.DeleteObject(m_WordShape);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordShape", className);
                throw ex;
            }
        }

        public WordShape GetWordShapeById(int m_WordShapeId)
        {
            try
            {
                IQueryable<WordShape> query = from m in DBContext.WordShape
                                              where m.WordShapeId == m_WordShapeId
                                              select m;
                // First throws when no row has the id, so a missing id reaches the caller as an
                // exception, not as null.
                return query.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordShapeById", className);
                throw ex;
            }
        }

        public IQueryable<WordShape> GetAllWordShape()
        {
            try
            {
                // Deferred: building the query does not touch the database, so errors arise when
                // the caller enumerates it, outside this try block.
                IQueryable<WordShape> query = from m in DBContext.WordShape
                                              select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordShape", className);
                throw ex;
            }
        }

    }
}
