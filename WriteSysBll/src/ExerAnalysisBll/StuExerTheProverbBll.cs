/*
 * Gives callers insert, update, delete, lookup and count operations on StuExerTheProverb records
 * by handing each call to a StuExerTheProverbDao. The context comes once from DBContextManager in
 * the constructor and is shared by the new DAO each method creates. Every method catches any
 * exception, logs its message with the method name and className, and returns false, null or 0
 * instead. Lookups and counts are keyed by a StuExer id, while one delete is keyed by a TeachExer
 * id instead.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.ExerAnalysis;
using WriteSysUtil;

namespace WriteSysBll.ExerAnalysisBll
{
    public class StuExerTheProverbBll
    {
        const string className = "StuExerTheProverbBll";
        WriteSysEntities DBContext;

        /// <summary>
        /// A failure in GetDBContext is swallowed here, leaving DBContext null for every method of
        /// this instance.
        /// </summary>
        public StuExerTheProverbBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }

        public bool InsertStuExerTheProverb(StuExerTheProverb m_StuExerTheProverb)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.InsertStuExerTheProverb(m_StuExerTheProverb);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuExerTheProverb", className);
                return false;
            }
        }

        public bool UpdateStuExerTheProverb(StuExerTheProverb m_StuExerTheProverb)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.UpdateStuExerTheProverb(m_StuExerTheProverb);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateStuExerTheProverb", className);
                return false;
            }
        }

        public bool DeleteStuExerTheProverb(int m_StuExerTheProverbId)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.DeleteStuExerTheProverb(m_StuExerTheProverbId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerTheProverb", className);
                return false;
            }
        }

        /// <summary>
        /// Returns a query rather than a loaded list, so any database work deferred until the
        /// caller enumerates it happens outside this try block and is not logged here.
        /// </summary>
        public IQueryable<StuExerTheProverb> GetAllStuExerTheProverbById(int m_StuExerId)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.GetAllStuExerTheProverbById(m_StuExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllStuExerTheProverbById", className);
                return null;
            }
        }

        /// <summary>
        /// Takes the same m_StuExerId key as GetAllStuExerTheProverbById but returns a single
        /// entity; null stands for both "not found" and a caught exception.
        /// </summary>
        public StuExerTheProverb GetStuExerTheProverbById(int m_StuExerId)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.GetStuExerTheProverbById(m_StuExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuExerTheProverbById", className);
                return null;
            }
        }

        /// <summary>
        /// The count goes through the same m_StuExerId key as the lookups above.
        /// </summary>
        public int GetProverbCount(int m_StuExerId)
        {
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.GetProverbCount(m_StuExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbCount", className);
                // A failure returns 0, which cannot be told apart from a real count of zero.
                return 0;
            }
        }

        /// <summary>
        /// 这个方法是在删除错题集时使用的，仅可供这个方法使用
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerTheProverb_TeachExerId(int m_TeachExerId)
        {
            // The key here is a TeachExerId, not the StuExerTheProverb id that
            // DeleteStuExerTheProverb takes, so the two delete methods must not be swapped.
            try
            {
                StuExerTheProverbDao stuExerTheProverbDao = new StuExerTheProverbDao(DBContext);
                return stuExerTheProverbDao.DeleteStuExerTheProverb_TeachExerId(m_TeachExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuExerTheProverb_TeachExerId", className);
                return false;
            }
        }

    }
}
