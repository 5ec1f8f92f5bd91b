/*
 * Adds, deletes and lists exercise notices through an Entity Framework object context. Insert and
 * delete stage one change, commit it with SaveChanges and report true when at least one entry was
 * written. Listing returns a deferred query over the whole notice table. Failures are logged under
 * the class name and then rethrown.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.TeaExerNotice
{
    /// <summary>
    /// 写作练习通知Dao类
    /// </summary>
    public class ExerNoticeDao
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "ExerNoticeDao";

        /// <summary>
        /// 数据库上下文变量
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ExerNoticeDao()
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
        public ExerNoticeDao(WriteSysEntities mDBContext)
        {
            // Reusing the caller's context puts these writes in the same unit of work as the
            // caller's other pending changes.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <param name="m_ExerNotice"></param>
        /// <returns></returns>
        public bool InsertExerNotice(ExerNotice m_ExerNotice)
        {
            try
            {
                // AddObject on the entity set only marks the notice as Added; the insert happens
                // at SaveChanges.
                this.DBContext.ExerNotice.AddObject(m_ExerNotice);
               
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertExerNotice", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By Id
        /// </summary>
        /// <param name="m_ExerNoticeId"></param>
        /// <returns></returns>
        public bool DeleteExerNotice(int m_ExerNoticeId)
        {
            try
            {
                // First throws when no notice has this id, so a missing id reaches the catch
                // instead of returning false.
                ExerNotice m_ExerNotice = this.DBContext.ExerNotice.First(p => p.ExerNoticeID ==m_ExerNoticeId);
                this.DBContext.DeleteObject(m_ExerNotice);

                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExer", className);

                throw ex;
            }
        }

        

        /// <summary>
        /// 得到所有数据列表IQueryable
        /// </summary>
        /// <returns></returns>
        public IQueryable<ExerNotice> GetAllExerNotice()
        {
            try
            {
                // No filter or order is applied; the query runs when the caller enumerates it, so
                // callers can narrow it first and errors then arise outside this try.
                var myList = from m in this.DBContext.ExerNotice
                             select m;
                return myList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllExerNotice", className);

                throw ex;
            }
        }

      
    }
}
