/*
 * Wraps an Entity Framework object context to insert, update, delete and query ClauseExample rows.
 * Writes are queued on the context and committed with SaveChanges, and the count of rows it
 * reports becomes the bool result. Reads return either one entity or a deferred IQueryable. Every
 * method logs the exception message with its own method name and className, then rethrows, so
 * callers still see the failure. When a context is passed to the second constructor, other DAOs
 * can share it, and a SaveChanges here also commits changes pending from them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Objects.DataClasses;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteDict
{
    public class ClauseExampleDao
    {
        /// <summary>
        /// Passed to WriteSysLog.PrintLog so each log entry names the DAO that failed.
        /// </summary>
        private const string className = "ClauseExampleDao";
        WriteSysEntities DBContext;

        /// <summary>
        /// Takes its context from DBContextManager. If that call throws, the exception is discarded
        /// and DBContext stays null, so the first method that touches it fails.
        /// </summary>
        public ClauseExampleDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        public ClauseExampleDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 数据插入、编辑和删除
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public bool InsertClauseExample(ClauseExample m_ClauseExample)
        {
            try
            {
                // Only queues the new object; nothing reaches the database until SaveChanges on
                // the next line.
                DBContext.AddToClauseExample(m_ClauseExample);
                // SaveChanges returns the number of rows written, so inserting one object normally
                // gives 1 and a true result, while 0 gives false.
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertClauseExample", className);
                throw e;
            }
        }

        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <returns></returns>
        public bool UpdateClauseExample(ClauseExample m_ClauseExample)
        {
            try
            {
                // First throws when no row has this id, and that exception is logged and rethrown
                // rather than turned into false. The loaded entity is tracked, so the property
                // assignments below are what SaveChanges writes back.
                var query = DBContext.ClauseExample.First(p=>p.ClauseExampleId == m_ClauseExample.ClauseExampleId);

                // Only the text and the linked word id are copied; any other properties set on the
                // argument do not reach the stored row.
                query.ClauseExampleText = m_ClauseExample.ClauseExampleText;
                query.ClauseSentWordId = m_ClauseExample.ClauseSentWordId;
                
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateClauseExample", className);
                throw e;
            }
        }


        /// <summary>
        /// 删除指定ID的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteClauseExample(int m_ClauseExampleId)
        {
            try
            {
                var query = DBContext.ClauseExample.First(p=>p.ClauseExampleId == m_ClauseExampleId);
                DBContext.DeleteObject(query);
                int temp = DBContext.SaveChanges();
                if (temp < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteClauseExample", className);
                throw e;
            }
        }

        #endregion

        #region 数据查询

        /// <summary>
        /// 获取指定ID数据
        /// </summary>
        /// <returns></returns>
        public ClauseExample GetClauseExampleById(int m_ClauseExampleId)
        {
            try
            {
                IQueryable<ClauseExample> query = DBContext.ClauseExample.Where(m => m.ClauseExampleId == m_ClauseExampleId);
                // First runs the query immediately, so an unknown id throws
                // InvalidOperationException instead of returning null.
                return query.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetClauseExampleById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有记录
        /// </summary>
        /// <returns></returns>
        public IQueryable<ClauseExample> GetAllClauseExample()
        {
            try
            {
                // The query is deferred and no SQL runs here, so errors raised later while the
                // caller enumerates are not caught or logged by this method.
                var query = from m in DBContext.ClauseExample select m;
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllClauseExample", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取指定单词的衔接词使用范例
        /// </summary>
        /// <returns></returns>
        public IQueryable<ClauseExample> GetClauseExampleByWord(String wordKey)
        {
            try
            {
                //传关键字
                IQueryable<ClauseExample> query = DBContext.ClauseExample.Where(m => m.ClauseExampleText.Contains(wordKey));
                // The filter is a substring match over the whole example text, so the key "but"
                // also matches text containing "butter". Like the other query methods, it executes
                // only when enumerated.
                return query;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetClauseExampleByWord", className);
                throw e;
            }
        }

        #endregion
    }
}
