/*
 * Handles self exercise records through SelfExerDao: insert, update, delete by id or by student,
 * fetch by id, and list all exercises or one user's. Each method creates a SelfExerDao on the
 * context held here, forwards one call and maps an exception to a logged message plus a neutral
 * value. Insert differs from the rest: it returns the record's id instead of a success flag.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteExercise;

namespace WriteSysBll.WriteExercise
{
    public class SelfExerBll
    {
        private const string className = "SelfExerBll";
        /// <summary>
        /// Handed to every SelfExerDao. It is null if the default constructor's lookup threw.
        /// </summary>
        private WriteSysEntities DBContext;

        public SelfExerBll()
        {
            try
            {
                // The exception is discarded, so construction succeeds even without a context.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public SelfExerBll(WriteSysEntities mDBContext)
        {
            // Uses the caller's context as is, so work done here shares that context with the
            // caller's other objects.
            DBContext = mDBContext;
        }

        public int InsertSelfExer(SelfExer m_SelfExer)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                Boolean IsSuccess=mselfExerDao.InsertSelfExer(m_SelfExer);
                // The id is read from m_SelfExer after the DAO call, so the caller gets whatever
                // key the entity holds once the insert returns.
                return m_SelfExer.SelfExerID;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"InsertSelfExer",className);
                // 0 tells the caller that an exception was logged instead of a record being added.
                return 0;
            }
        }

        public Boolean UpdateSelfExer(SelfExer m_SelfExer)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                return mselfExerDao.UpdateSelfExer(m_SelfExer);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"UpdateSelfExer",className);
                return false;
            }
        }

        public Boolean DeleteSelfExer(int m_SelfExerId)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                return mselfExerDao.DeleteSelfExer(m_SelfExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"DeleteSelfExer",className);
                return false;
            }
        }

        public SelfExer GetSelfExerById(int m_SelfExerId)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                return mselfExerDao.GetSelfExerById(m_SelfExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"GetSelfExerById",className);
                return null;
            }
        }

        public Boolean DelSelfExerByStuId(int m_StuId)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                // Removes the exercises of one student, selected by student id rather than by
                // exercise id.
                return mselfExerDao.DelSelfExerByStuId(m_StuId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"DelSelfExerByStuId",className);
                return false;
            }
        }

        public IQueryable<SelfExer> GetAllSelfExer()
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                // The unfiltered list. The overload below narrows it to one user.
                return mselfExerDao.GetAllSelfExer();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"GetAllSelfExer",className);
                return null;
            }
        }

        public IQueryable<SelfExer> GetAllSelfExer(int sysuserId)
        {
            try
            {
                SelfExerDao mselfExerDao = new SelfExerDao(DBContext);
                return mselfExerDao.GetAllSelfExer(sysuserId);
            }
            catch (Exception ex)
            {
                // Both overloads log under the same name, "GetAllSelfExer", so log entries do not
                // show which one failed.
                WriteSysLog.PrintLog(ex.Message,"GetAllSelfExer",className);
                return null;
            }
        }
    }
}
