/*
 * Business-layer wrapper around StuHisExerTheProverbDao for StuHisExerTheProverb records. It
 * offers insert, delete by row id or by teaching exercise id, a query for all records of a
 * historical student exercise id, and a count for that id. The constructor stores a context from
 * DBContextManager, and every method builds a new DAO on it and forwards the call. Caught
 * exceptions are logged and mapped to false, null or 0 depending on the return type.
 */
using System;
namespace WriteSysBll.HisExerAnalysisBll
{
    public class StuHisExerTheProverbBll
	{
		private const string className = "StuHisExerTheProverbBll";
		/// <summary>
		/// The one context this instance uses; it is passed to each DAO and not changed after
		/// construction.
		/// </summary>
		private WriteSysEntity.DB.WriteSysEntities DBContext;
        public StuHisExerTheProverbBll()
		{
			try
			{
				DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
			}
			catch (Exception e)
			{
			}
		}
		
		public bool InsertStuHisExerTheProverb(WriteSysEntity.DB.StuHisExerTheProverb m_StuHisExerTheProverb)
		{
			try
			{
				WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao m_StuHisExerTheProverbDao = new WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao(DBContext);
				return m_StuHisExerTheProverbDao.InsertStuHisExerTheProverb(m_StuHisExerTheProverb);
			}
			catch (Exception E)
			{
				WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertStuHisExerTheProverb", className);
				return false;
			}
		}

		public bool DeleteStuHisExerTheProverb(int m_StuHisExerTheProverbId)
		{
			try
			{
				WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao m_StuHisExerTheProverbDao = new WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao(DBContext);
				// Forwards to the DAO method DeleteStuHisExerTheProverbId, and failures are logged
				// under that name, so search the log for it rather than for this method's name.
				return m_StuHisExerTheProverbDao.DeleteStuHisExerTheProverbId(m_StuHisExerTheProverbId);
			}
			catch (Exception E)
			{
				WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteStuHisExerTheProverbId", className);
				return false;
			}
		}


        public System.Linq.IQueryable<WriteSysEntity.DB.StuHisExerTheProverb> GetStuHisExerTheProverbById(int m_StuHisExerId)
		{
			try
			{
                WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao m_StuHisExerTheProverbDao = new WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao(DBContext);
                // If the DAO's query is deferred, it executes when the caller enumerates it, after
                // this try has exited, so enumeration errors are not caught here.
                return m_StuHisExerTheProverbDao.GetStuHisExerTheProverbById(m_StuHisExerId);
			}
			catch (Exception E)
			{
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetStuHisExerTheProverbById", className);
				return null;
			}
		}

        public int GetHisProverbCount(int m_StuHisExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao m_StuHisExerTheProverbDao = new WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao(DBContext);
                return m_StuHisExerTheProverbDao.GetHisProverbCount(m_StuHisExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetHisProverbCount", className);
                // Returning 0 on failure makes an error look the same as an exercise with no
                // proverb rows.
                return 0;
            }
        }

        public bool DeleteStuHisExerTheProverb_TeachExerId(int m_TeachExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao m_StuHisExerTheProverbDao = new WriteSysDao.HisExerAnalysis.StuHisExerTheProverbDao(DBContext);
                // Works on the teaching exercise id, so it can affect records across several
                // historical student exercises linked to that id, as far as the DAO matches them.
                return m_StuHisExerTheProverbDao.DeleteStuHisExerTheProverb_TeachExerId(m_TeachExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteStuHisExerTheProverb_TeachExerId", className);
                return false;
            }
        }
    }
}
