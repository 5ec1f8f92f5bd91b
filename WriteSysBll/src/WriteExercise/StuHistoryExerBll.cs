/*
 * Forwards StuHistoryExer operations to StuHistoryExerDao: CRUD, deletion by corrected exercise
 * Id, and several lookups. The lookups are by history Id, by student, all rows, by teacher
 * exercise Id and by student exercise Id. Every method builds a Dao over one context, fetched or
 * injected at construction. On any exception it logs the message and returns false or null.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteExercise;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
    public class StuHistoryExerBll
    {
        private const string className = "StuHistoryExerBll";
        private WriteSysEntities DBContext;
        public StuHistoryExerBll()
        {
            try
            {
                // If this throws, the exception is lost and every later call runs with a null
                // context.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Shares a context supplied by the caller; no null check is made on the argument.
        /// </summary>
        public StuHistoryExerBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertStuHistoryExer(StuHistoryExer m_StuHistoryExer)
        {
            try
            {
                // A fresh Dao per call, all sharing the stored context.
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                return TestEc.InsertStuHistoryExer(m_StuHistoryExer);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHistoryExer", className);

                return false;
            }
        }

        public bool UpdateStuHistoryExer(StuHistoryExer m_StuHistoryExer)
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                return TestEc.UpdateStuHistoryExer(m_StuHistoryExer);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuHistoryExer", className);

                return false;
            }
        }

        public bool DeleteStuHistoryExer(int m_StuHistoryExerId)
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Removes one history record by its own Id; compare
                // DeleteStuHistoryExerByTeachExerId, which removes by exercise.
                return TestEc.DeleteStuHistoryExer(m_StuHistoryExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHistoryExer", className);

                return false;
            }
        }

        /// <summary>
        /// 删除批改练习时生成的历史批改记录
        /// </summary>
        /// <param name="m_TeachExerId">批改练习Id</param>
        /// <returns></returns>
        public bool DeleteStuHistoryExerByTeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Clears every history record created when the given exercise was corrected; false
                // on an exception.
                return TestEc.DeleteStuHistoryExerByTeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHistoryExerByTeachExerId", className);

                return false;
            }
        }


        public StuHistoryExer GetStuHistoryExerById(int m_StuHistoryExerId)
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Single-row lookup; null on an exception or whenever the Dao returns null.
                return TestEc.GetStuHistoryExerById(m_StuHistoryExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHistoryExerById", className);

                return null;
            }
        }

        public IQueryable<StuHistoryExer> GetStuHistoryExerByStuId(int m_StuHistoryExerId)
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // The parameter keeps its name m_StuHistoryExerId but is passed to the Dao's
                // by-student lookup.
                return TestEc.GetStuHistoryExerByStuId(m_StuHistoryExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHistoryExerByStuId", className);

                return null;
            }
        }

        public IQueryable<StuHistoryExer> GetAllStuHistoryExer()
        {
            try
            {
                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Returns all history rows unfiltered; large tables are not paged here.
                return TestEc.GetAllStuHistoryExer();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuHistoryExer", className);

                return null;
            }
        }

        /// <summary>
        /// 批改时检出某个练习的批改记录，练习是老师批改的练习，对应着老师重新批改的练习中的主题作文记录
        /// </summary>
        /// <param name="ExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHistoryExer> GetAllStuHistoryExerByExerId(int ExerId)
        {
            try
            {

                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Looks up by the teacher's exercise Id; the next method does the same for a
                // student exercise Id.
                return TestEc.GetAllStuHistoryExerByExerId(ExerId);
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "GetAllStuHistoryExerByExerId", className);

                return null;
            }
        }

        /// <summary>
        /// 批改时检出某个练习的批改记录，练习是学生的练习，对应着老师重新批改的练习中的练习记录
        /// </summary>
        /// <param name="ExerId"></param>
        /// <returns></returns>
        public IQueryable<StuHistoryExer> GetAllStuHistoryExerByStuExerId(int ExerId)
        {
            try
            {

                StuHistoryExerDao TestEc = new StuHistoryExerDao(DBContext);
                // Filters on the student exercise Id instead of the teacher exercise Id.
                return TestEc.GetAllStuHistoryExerByStuExerId(ExerId);
            }
            catch (Exception ex)
            {

                // Logs with the same tag as GetAllStuHistoryExerByExerId, so log entries from
                // these two methods share one name.
                WriteSysLog.PrintLog(ex.Message, "GetAllStuHistoryExerByExerId", className);

                return null;
            }
        }
    }
}
