/*
 * Manages WordUsageLib rows through an Entity Framework object context. Insertions and deletions
 * are queued on the context and committed by SaveChanges, and the count it returns becomes the
 * bool result. Rows are matched on the WordUsageId property, even though the parameters are named
 * m_WordUsageLibId. Exceptions are logged with the method name and rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteSentMark
{
    public class WordUsageLibDao
    {
        private const string className = "WordUsageLibDao";
        WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager throws, the exception is discarded and DBContext stays null, so
        /// later calls fail when they use it.
        /// </summary>
        public WordUsageLibDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A context supplied here may be shared, in which case SaveChanges also commits other
        /// DAOs' pending work.
        /// </summary>
        public WordUsageLibDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 数据插入、编辑和删除
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public bool InsertWordUsageLib(WordUsageLib m_WordUsageLib)
        {
            try
            {
                // Queues the insertion; the row is written by the SaveChanges below.
                DBContext.AddToWordUsageLib(m_WordUsageLib);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordUsageLib", className);
                throw e;
            }
        }

        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateWordUsageLib(WordUsageLib m_WordUsageLib)
        {
            try
            {
                // Saves only changes already made to entities tracked by this context, such as one
                // loaded with GetWordUsageLibById and then edited. The result is false when
                // nothing was pending.
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordUsageLib", className);
                throw e;
            }
        }


        /// <summary>
        /// 删除指定ID的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteWordUsageLib(int m_WordUsageLibId)
        {
            try
            {
                // Looks up by WordUsageId; a missing id makes First throw, and that exception is
                // logged and rethrown.
                var query = DBContext.WordUsageLib.First(p=>p.WordUsageId == m_WordUsageLibId);
                // Marks the entity as deleted; SaveChanges issues the actual delete.
                DBContext.DeleteObject(query);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordUsageLib", className);
                throw e;
            }
        }

        #endregion

        #region 数据查询

        /// <summary>
        /// 获取指定ID数据
        /// </summary>
        /// <returns></returns>
        public WordUsageLib GetWordUsageLibById(int m_WordUsageLibId)
        {
            try
            {
                IQueryable<WordUsageLib> query = DBContext.WordUsageLib.Where(m => m.WordUsageId == m_WordUsageLibId);
                // First executes the query now, so an unknown id throws instead of yielding null.
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordUsageLibById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordUsageLib> GetAllWordUsageLib()
        {
            try
            {
                var query = from m in DBContext.WordUsageLib select m;
                // The query is deferred, so it runs when the caller enumerates it, outside this
                // try block.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordUsageLib", className);
                throw e;
            }
        }

        #endregion
    }
}
