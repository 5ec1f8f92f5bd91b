/*
 * Manages writing-knowledge articles through an Entity Framework object context: create, edit,
 * delete, fetch by id, list all, and search by title and content text. Writes stage a change on
 * the context and commit it with SaveChanges, reporting true when at least one entry was written.
 * The list and search methods return deferred queries that run only when enumerated. The search
 * builds on one base query and adds a Contains filter for each non-empty argument, so the filters
 * combine with AND. Errors are logged with method and class name and then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Linq.Expressions;

namespace WriteSysDao.WriteSkill
{
    /// <summary>
    ///  写作知识Dao类
    /// </summary>
    public class WriteKnowledgeDao
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "WriteKnowledgeDao";

        /// <summary>
        /// 数据库上下文变量
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public WriteKnowledgeDao()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 赋值构造函数
        /// </summary>
        /// <param name="mDBContext"></param>
        public WriteKnowledgeDao(WriteSysEntities mDBContext)
        {
            // The caller owns this context.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <param name="m_WriteKnowledge"></param>
        /// <returns></returns>
        public bool InsertWriteKnowledge(WriteKnowledge m_WriteKnowledge)
        {
            try
            {
                // Marks the article as Added; nothing is sent to the database until the
                // SaveChanges call below.
                this.DBContext.AddToWriteKnowledge(m_WriteKnowledge);

                // SaveChanges counts every written entry on this context, so true means at least
                // one write happened, the new article included.
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // Logging and then rethrowing means callers never get false for a database error;
                // they get the exception.
                WriteSysLog.PrintLog(ex.Message, "InsertWriteKnowledge", className);

                throw ex;
            }
        }


        /// <summary>
        ///  更新对象
        /// </summary>
        /// <param name="m_WriteKnowledge"></param>
        /// <returns></returns>
        public bool UpdateWriteKnowledge(WriteKnowledge m_WriteKnowledge)
        {
            try
            {
               
                // The edited row arrives detached (from the client), so its title and content are
                // copied onto the stored row; unchanged values give false.
                WriteKnowledge stored = this.DBContext.WriteKnowledge.First(p => p.WriteKnowledgeID == m_WriteKnowledge.WriteKnowledgeID);
                // Only the title and content are copied, so the id and any other column keep their
                // stored values.
                stored.WriteKnowledgeTitle = m_WriteKnowledge.WriteKnowledgeTitle;
                stored.WriteKnowledgeContent = m_WriteKnowledge.WriteKnowledgeContent;
                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWriteKnowledge", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By Id
        /// </summary>
        /// <param name="m_WriteKnowledgeId"></param>
        /// <returns></returns>
        public bool DeleteWriteKnowledge(int m_WriteKnowledgeId)
        {
            try
            {
                // The tracked row is needed for DeleteObject; when the id doesn't exist, First
                // throws and the catch logs and rethrows.
                WriteKnowledge m_WriteKnowledge = this.DBContext.WriteKnowledge.First(p => p.WriteKnowledgeID == m_WriteKnowledgeId);
                this.DBContext.DeleteObject(m_WriteKnowledge);

                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWriteKnowledge", className);

                throw ex;
            }
        }


        /// <summary>
        /// 得到实体信息   By Id
        /// </summary>
        /// <param name="m_WriteKnowledgeId"></param>
        /// <returns></returns>
        public WriteKnowledge GetWriteKnowledgeById(int m_WriteKnowledgeId)
        {
            // Building the Where runs no query; the database is hit at First below, which throws
            // inside the try when no article has this id.
            IQueryable<WriteKnowledge> myResult = this.DBContext.WriteKnowledge.Where(m => m.WriteKnowledgeID == m_WriteKnowledgeId);
            try
            {
                WriteKnowledge myVeiwInfor = myResult.First();
                return myVeiwInfor;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteKnowledgeById", className);

                throw ex;
            }
        }


        /// <summary>
        /// 得到所有数据列表IQueryable
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteKnowledge> GetAllWriteKnowledge()
        {
            try
            {
                // The bare select returns the whole table as a deferred query, so paging or
                // sorting the caller adds still runs in the database.
                var myList = from m in this.DBContext.WriteKnowledge
                             select m;
                return myList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWriteKnowledge", className);

                throw ex;
            }
        }

        /// <summary>
        /// 得到所有数据列表IQueryable (By String)
        /// </summary>
        /// <param name="m_Title"></param>
        /// <param name="m_Content"></param>
        /// <returns></returns>
        public IQueryable<WriteKnowledge> GetWriteKnowledgeByStringCondition(string m_Title, string m_Content)
        {
            IQueryable<WriteKnowledge> results;
            try
            {
                // The base query selects every article; each non-empty argument narrows it
                // further.
                results = from m in this.DBContext.WriteKnowledge
                          select m;

                // A null title is treated like an empty one, so no title filter is added.
                if (!string.IsNullOrEmpty(m_Title))
                {
                    results = results.Where(myResult => myResult.WriteKnowledgeTitle.Contains(m_Title));
                }
                
                // Added on top of the title filter, so both must match: title "开头" with content
                // "结尾" keeps only articles whose title contains the first and whose content
                // contains the second.
                if (!string.IsNullOrEmpty(m_Content))
                {
                    results = results.Where(myResult => myResult.WriteKnowledgeContent.Contains(m_Content));
                }


                // With both arguments null or empty this returns every article, the same as
                // GetAllWriteKnowledge.
                return results;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteKnowledgeByStringCondition", className);

                throw ex;
            }
        }
       
    }
}
