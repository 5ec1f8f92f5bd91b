/*
 * Manages term records: adding, updating, deleting, and reading them by id or all together,
 * through a WriteSysEntities object context. Writes are staged and committed with SaveChanges and
 * report true when at least one object was written. Failures are logged under TermTitle with
 * e.ToString(), so the log holds the exception type and stack trace as well as the message, and
 * are then rethrown.
 */
using System;
using System.Linq;
using System.Data.Entity;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using System.Data.Objects;

namespace WriteSysDao.WriteUser
{
    public class TermDao
    {
        /// <summary>
        /// Used as the class label in log calls.
        /// </summary>
        private const string TermTitle = "TermDao";
        /// <summary>
        /// 数据库上下文
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// An exception from DBContextManager is swallowed, leaving DBContext null; each method
        /// then fails on its first use of it, logs and rethrows.
        /// </summary>
        public TermDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sharing one context between DAOs lets a single SaveChanges commit all of their changes.
        /// </summary>
        public TermDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加学期
        /// </summary>
        /// <param name="Terms"></param>
        /// <returns></returns>
        public bool InsertTerms(Terms Terms)
        {
            try
            {
                // AddObject on the Terms set stages the insert; nothing is written before
                // SaveChanges.
                DBContext.Terms.AddObject(Terms);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "InsertTerms", TermTitle);
                throw e;
            }
        }

        /// <summary>
        /// 修改学期
        /// </summary>
        /// <param name="terms"></param>
        /// <returns></returns>
        public bool UpdateTerms(Terms terms)
        {
            try
            {
                // The stored term is loaded by id; an unknown id makes First throw, which is
                // logged and rethrown.
                Terms oldTerms = DBContext.Terms.First(op=>op.TermId==terms.TermId);
                
                // Only start date, end date and name are copied onto the tracked entity; other
                // columns keep their stored values.
                oldTerms.TermStartDate = terms.TermStartDate;
                oldTerms.TermEndDate = terms.TermEndDate;
                oldTerms.TermName = terms.TermName;
                int result = DBContext.SaveChanges();
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateTerms", TermTitle);
                throw e;
            }
        }

        /// <summary>
        /// 删除学期
        /// </summary>
        /// <param name="termsId"></param>
        /// <returns></returns>
        public bool DeleteTerms(int termsId)
        {
            try
            {
                // Deleting requires the tracked entity, so the row is loaded first; a missing id
                // throws before any delete is staged.
                Terms Terms = DBContext.Terms.First(op => op.TermId == termsId);
                DBContext.Terms.DeleteObject(Terms);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "DeleteTerms", TermTitle);
                throw e;
            }
        }

        /// <summary>
        /// 通过Id查询学期
        /// </summary>
        /// <param name="TermId"></param>
        /// <returns></returns>
        public Terms GetTermsById(int TermId)
        {
            try
            {
                // First executes the query and throws when no term has this id, rather than
                // returning null.
                var terms = DBContext.Terms.Where(cSet => cSet.TermId == TermId);
                Terms term = terms.First();
                return term;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetTermsById", TermTitle);
                throw e;
            }
        }

        /// <summary>
        /// 查询所有学期
        /// </summary>
        /// <returns></returns>
        public IQueryable<Terms> GetAllTerms()
        {
            try
            {
                // Deferred query over all terms; it runs when the caller enumerates it, beyond
                // this catch, while the context is still open.
                IQueryable<Terms> terms = from cSet in DBContext.Terms
                                          select cSet;
                return terms;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "GetAllTerms", TermTitle);
                throw e;
            }
        }


    }
}
