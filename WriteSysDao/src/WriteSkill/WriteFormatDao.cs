/*
 * Wraps Entity Framework ObjectContext access to the WriteFormat table with insert, update,
 * delete, lookup by ID and filtered queries. Every method works through the one DBContext field
 * set by a constructor, either taken from DBContextManager or passed in by the caller. DAOs built
 * on the same context therefore share its tracked objects and pending changes. Write methods call
 * SaveChanges themselves and return false when it writes nothing. Any exception a method catches
 * is logged with the method and class name and rethrown. Query methods return IQueryable objects
 * that run against the context only when enumerated.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteSkill
{
    public class WriteFormatDao
    {
        private const string className = "WriteFormatDao";
        /// <summary>
        /// Every method uses this context, so it must be set before any of them is called.
        /// </summary>
        private WriteSysEntities DBContext;
        public WriteFormatDao()
        {
            try
            {
                //通过数据库类管理获取当前DBContext
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) 
            { }
        }
        
        /// <summary>
        /// Lets the caller supply a context, so several DAOs can work on the same tracked objects
        /// and pending changes.
        /// </summary>
        public WriteFormatDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入新格式
        /// </summary>
        /// <returns>是否成功</returns>
        public bool InsertWriteFormat(WriteFormat m_WriteFormat)
        {            
            try
            {   
                //数据库填充
                DBContext.AddToWriteFormat(m_WriteFormat);
                // SaveChanges writes every pending change on the context, not only this insert,
                // and returns the count of objects written.
                int result = DBContext.SaveChanges();

                // A count of 0 means nothing was written, which is reported as false rather than
                // as an exception.
                if (result < 1) return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWriteFormat", className);
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// 更新格式
        /// </summary>
        /// <param name="m_WriteFormat">格式</param>
        /// <returns>更新成功情况</returns>
        public bool UpdateWriteFormat(WriteFormat m_WriteFormat)
        {
            try
            {
                //从数据库获取
                WriteFormat myWriteFormat = DBContext.WriteFormat.Where(p => p.WriteFormatID == m_WriteFormat.WriteFormatID).First();
                // Only these three columns are copied onto the tracked entity; the ID and any
                // other fields keep their stored values.
                myWriteFormat.ArticleTypeID = m_WriteFormat.ArticleTypeID;
                myWriteFormat.WriteFormatDesc = m_WriteFormat.WriteFormatDesc;
                myWriteFormat.WriteFormatContent = m_WriteFormat.WriteFormatContent;

                int result = DBContext.SaveChanges();
                if (result < 1) return false;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWriteFormat", className);
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// 删除格式
        /// </summary>
        /// <param name="m_WriteFormatId">格式Id</param>
        /// <returns>删除成功情况</returns>
        public bool DeleteWriteFormat(int m_WriteFormatId)
        {
            try
            {
                //从数据库获取
                WriteFormat myWriteFormat = DBContext.WriteFormat.Where(p => p.WriteFormatID == m_WriteFormatId).First();
                // DeleteObject only marks the entity for deletion; the row is removed by the
                // SaveChanges that follows.
                DBContext.DeleteObject(myWriteFormat);

                int result = DBContext.SaveChanges();
                if (result < 1) return false;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWriteFormat", className);
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// 根据ID查询格式
        /// </summary>        
        public WriteFormat GetWriteFormatById(int m_WriteFormatId)
        {           
            try
            {
                IQueryable<WriteFormat> myWriteFormat = from m in DBContext.WriteFormat
                                             where m.WriteFormatID == m_WriteFormatId
                                             select m;

                // Executes the query; First throws when no row matches, so a missing ID gives an
                // exception, not null.
                return myWriteFormat.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteFormatById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取全部文章格式
        /// </summary>
        /// <returns>文章格式</returns>
        public IQueryable<WriteFormat> GetAllWriteFormat()
        {
            try
            {
                var myResult = from m in DBContext.WriteFormat
                               select m;

                // The query is deferred, so database errors occur when the caller enumerates it,
                // outside this try block.
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllWriteFormat", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取字符串条件查询的文章格式
        /// </summary>
        /// <param name="m_Content">格式内容(模糊)</param>
        /// <param name="m_Desc">格式描述(模糊)</param>
        /// <returns>文章格式</returns>
        public IQueryable<WriteFormat> GetWriteFormatByStringCondition(string m_Content, string m_Desc)
        {
            try
            {
                IQueryable<WriteFormat> myResult = null;

                IQueryable<WriteFormat> temp = from m in DBContext.WriteFormat
                                             select m;
                myResult = temp;
                

                // Null or empty filters are skipped, so passing both empty returns every format;
                // for example, ("", "intro") filters on the description only.
                if (!string.IsNullOrEmpty(m_Content))
                { 
                    // Each Where is added onto the same query, so both filters combine with AND
                    // and run as a substring match in the database.
                    myResult = myResult.Where(myResultLocal=> myResultLocal.WriteFormatContent.Contains(m_Content));
                }

                if (!string.IsNullOrEmpty(m_Desc))
                {
                     myResult = myResult.Where(myResultLocal=> myResultLocal.WriteFormatDesc.Contains(m_Desc));
                }

                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetWriteFormatByStringCondition", className);
                throw ex;
            }
        }
    }
}
