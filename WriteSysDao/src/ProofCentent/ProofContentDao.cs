/*
 * Persists and queries ProofContent rows, each tied to a student exercise through StuExerId and
 * TransCount, using a WriteSysEntities context that the caller passes in. Every write method
 * stages its change on that context, calls SaveChanges and turns the returned count into a bool.
 * The query methods return deferred IQueryable results. Each method logs the exception message
 * with a method name and the className tag, then rethrows, so callers still see the failure.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.ProofCentent
{
    /// <summary>
    /// 询问校对内容的数据库接口
    /// </summary>
    public class ProofContentDao
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "ProofContentDao";

        /// <summary>
        /// 数据库上下文对象
        /// </summary>
        WriteSysEntities DBContext;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ProofContentDao(WriteSysEntities mDBContext)
        {
            // The context is held, not created here, so the caller owns its lifetime. SaveChanges
            // in any method also commits changes that other code has staged on the same instance.
            DBContext = mDBContext;
        }

        #region 数据库方法
        /// <summary>
        /// 添加询问校对内容
        /// </summary>
        /// <param name="m_ProofContent">询问校对内容对象</param>
        /// <returns>添加成功返回true,否则返回false</returns>
        public bool InsertProofContent(ProofContent m_ProofContent)
        {
            try
            {
                // SaveChanges returns the number of entries written. That count can include other
                // pending changes on the shared context, so any value of at least one gives true.
                DBContext.AddToProofContent(m_ProofContent);
                int c = DBContext.SaveChanges();
                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The exception is rethrown, so the caller decides how
                // a failed insert is handled.
                WriteSysLog.PrintLog(ex.Message, "InsertProofContent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改询问校对内容
        /// </summary>
        /// <param name="m_ProofContent">询问校对内容对象</param>
        /// <returns>修改成功返回true,否则返回false</returns>
        public bool UpdateProofContent(ProofContent m_ProofContent)
        {
            try
            {
                // First throws InvalidOperationException when no row has this id. That exception
                // is logged and rethrown below, so a missing record never produces false.
                ProofContent proofContent = DBContext.ProofContent.First(p => p.ProofContentId == m_ProofContent.ProofContentId);
                // The listed columns are copied from the argument onto the tracked row. Any of
                // them left unset on the argument replaces the stored value with the argument's
                // null or default value.
                proofContent.StuExerId = m_ProofContent.StuExerId;
                proofContent.StuExerContent = m_ProofContent.StuExerContent;
                proofContent.TransCount = m_ProofContent.TransCount;
                proofContent.TransUserId = m_ProofContent.TransUserId;
                proofContent.ProofUserId = m_ProofContent.ProofUserId;
                proofContent.ProofSubmitDate = m_ProofContent.ProofSubmitDate;
                proofContent.ProofSetDate = m_ProofContent.ProofSetDate;
                proofContent.ProofEndDate = m_ProofContent.ProofEndDate;
                proofContent.ProofStutas = m_ProofContent.ProofStutas;
                proofContent.ProofContent1 = m_ProofContent.ProofContent1;
                proofContent.ExerTitle = m_ProofContent.ExerTitle;
                proofContent.TransName = m_ProofContent.TransName;
                proofContent.PrepareIntOne = m_ProofContent.PrepareIntOne;
                proofContent.PrepareIntTwo = m_ProofContent.PrepareIntTwo;
                proofContent.CommentText = m_ProofContent.CommentText;
                // Writes the modified tracked entity. A result of 0 means nothing was saved and
                // maps to false.
                int c = DBContext.SaveChanges();

                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateProofContent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除询问校对内容
        /// </summary>
        /// <param name="m_ProofContentId">每次校对内容Id</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteProofContent(int m_ProofContentId)
        {
            try
            {
                // First throws when the id is absent, so deleting a missing row raises an
                // exception instead of returning false.
                ProofContent proofContent = DBContext.ProofContent.First(p => p.ProofContentId == m_ProofContentId);
                DBContext.DeleteObject(proofContent);
                int c = DBContext.SaveChanges();

                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContent", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据习作ExerId删除询问校对内容
        /// </summary>
        /// <param name="ExerId">习作ID</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteProofContentByExerId(int ExerId)
        {
            try
            {
                // Removes every record for this exercise (one per TransCount); First throws when
                // there are none.
                ProofContent proofContent = DBContext.ProofContent.First(p => p.StuExerId == ExerId);
                // ToList loads the matches before the loop, so DeleteObject does not change the
                // query while it is enumerated. All the deletions are then committed together by
                // the one SaveChanges call below.
                foreach (ProofContent item in DBContext.ProofContent.Where(p => p.StuExerId == ExerId).ToList())
                {
                    DBContext.DeleteObject(item);
                }
                int c = DBContext.SaveChanges();

                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContentByExerId", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据习作ExerId习作第几次修改ID删除询问校对内容
        /// </summary>
        /// <param name="ExerId">习作ID</param>
        /// <param name="count">习作第几次修改</param>
        /// <returns>删除成功返回true,否则返回false</returns>
        public bool DeleteProofContentByExerIdAndCount(int ExerId, int count)
        {
            try
            {
                // Matches on both the exercise and the revision number. With ExerId 5 and count 2,
                // only the first row for revision 2 of exercise 5 is removed, and rows for other
                // revisions stay.
                ProofContent proofContent = DBContext.ProofContent.First(p => p.StuExerId == ExerId && p.TransCount == count);
                DBContext.DeleteObject(proofContent);
                int c = DBContext.SaveChanges();

                if (c >= 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProofContentByExerId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获得所有的询问校对内容对象
        /// </summary>
        /// <returns>查找到的询问校对内容对象IQueryable</returns>
        public IQueryable<ProofContent> GetAllProofContent()
        {
            try
            {
                // The query is deferred and runs only when the caller enumerates it. Database
                // errors therefore surface at the caller, not in this catch block.
                IQueryable<ProofContent> result = (from m in DBContext.ProofContent select m);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProofContent", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据习作Id查找校核历史
        /// </summary>
        public IQueryable<ProofContent> GetProofContentWordByStuExerId(int stuExerId)
        {
            try
            {
                // Returns an unexecuted query that the caller can filter, order or page further
                // before it reaches the database. An id with no rows yields an empty sequence, not
                // an error.
                var result = from m in DBContext.ProofContent where m.StuExerId == stuExerId select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByStuExerId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据习作批改人的ID查找校核内容
        /// </summary>
        public IQueryable<ProofContent> GetProofContentWordByTransId(int TransId)
        {
            try
            {
                // Filters on TransUserId; the next method applies the same pattern to ProofUserId.
                var result = from m in DBContext.ProofContent where m.TransUserId == TransId select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByTransId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据校核人的ID查找校核内容
        /// </summary>
        public IQueryable<ProofContent> GetProofContentWordByProofId(int ProofId)
        {
            try
            {
                var result = from m in DBContext.ProofContent where m.ProofUserId == ProofId select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProofContentWordByProofId", className);
                throw ex;
            }
        }
        #endregion
    }
}
