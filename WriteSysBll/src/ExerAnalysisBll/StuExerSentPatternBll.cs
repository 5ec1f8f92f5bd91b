/*
 * Forwards create, update, delete and lookup requests for StuExerSentPattern rows to
 * StuExerSentPatternDao. Each call builds a new DAO on the one DBContext taken from
 * DBContextManager at construction. Exceptions do not leave these methods: each one logs the
 * message with WriteSysLog.PrintLog and returns false for writes or null for reads. With no
 * constructor that accepts a context, an instance always uses the context the manager hands out.
 */
using System;
using System.Linq;
using WriteSysDao.ExerAnalysis;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.ExerAnalysisBll
{
  public   class StuExerSentPatternBll
    {

        private const string className = "StuExerSentPatternBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// A failure in GetDBContext is swallowed here, leaving DBContext null for every later DAO
        /// this instance creates.
        /// </summary>
        public StuExerSentPatternBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        public bool InsertStuExerSentPattern(WriteSysEntity.DB.StuExerSentPattern m_StuExerSentPattern)
        {
            try
            {
                StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);
                return mDao.InsertStuExerSentPattern(m_StuExerSentPattern);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertStuExerSentPattern", className);
                return false;
            }
        }


        /// <summary>
        /// The entity is passed through unchanged; how it is matched to an existing row is up to
        /// the DAO. A false result covers both a DAO refusal and a caught exception.
        /// </summary>
        public bool UpdateStuExerSentPattern(WriteSysEntity.DB.StuExerSentPattern m_StuExerSentPattern)
        {
            try
            {
                StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);

                return mDao.UpdateStuExerSentPattern(m_StuExerSentPattern);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateStuExerSentPattern", className);
                return false;
            }
        }

        public bool DeleteStuExerSentPattern(int m_StuExerSentPatternId)
        {
            try
            {
                StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);

                return mDao.DeleteStuExerSentPattern(m_StuExerSentPatternId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteSelfExer", className);
                return false;
            }
        }


        /// <summary>
        /// Null is returned when building the query throws, so callers should test for null before
        /// enumerating. A deferred query that fails at enumeration throws in the caller, not here.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.StuExerSentPattern> GetAllStuExerSentPatternById(int m_StuExerId)
         {
             try
             {
                 StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);
                 return mDao.GetAllStuExerSentPatternById(m_StuExerId);
             }
             catch (Exception ex)
             {
                 WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSentPatternById", className);
                 return null;
             }
         }
        public WriteSysEntity.DB.StuExerSentPattern GetStuExerSentPatternById(int m_StuExerId)
         {
             try
             {
                 StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);
                 return mDao.GetStuExerSentPatternById(m_StuExerId);
             }
             catch (Exception ex)
             {
                 WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetStuExerSentPatternById", className);
                 return null;
             }
         }

        
         /// <summary>
         /// Deletes by teacher exercise id rather than by record id, handing the id straight to the
         /// DAO, which decides which rows match.
         /// </summary>
         public bool DeleteStuExerSentPattern_TeachExerId(int m_TeachExerId)
         {
             try
             {
                 StuExerSentPatternDao mDao = new StuExerSentPatternDao(DBContext);

                 return mDao.DeleteStuExerSentPattern_TeachExerId(m_TeachExerId);
             }
             catch (Exception ex)
             {
                 WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentPattern_TeachExerId", className);
                 return false;
             }
         }
       

    }

}
