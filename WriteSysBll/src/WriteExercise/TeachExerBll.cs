/*
 * Forwards create, update, delete and query operations on TeachExer records to TeachExerDao,
 * building a new DAO over this object's WriteSysEntities context for each call. Failures are
 * logged with a method label and turned into fallback results: -1 for inserts, false for updates
 * and deletes, 0 for counts, and null for entities and queries. Most methods pass their arguments
 * through unchanged. GetExerByCIdOrPublishState narrows a class query by publish state.
 * GetTeachExerStatisticByAllTerm builds per-term counts from TermDao terms and the DAO's statistic
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysDao.WriteExercise;
using WriteSysDao.WriteUser;


namespace WriteSysBll.WriteExercise
{
    public class TeachExerBll
    {
        private const string className = "TeachExerBll";
        /// <summary>
        /// Context shared by every TeachExerDao, and by the TermDao, that this instance builds. It
        /// is null if the parameterless constructor's lookup failed.
        /// </summary>
        private WriteSysEntities DBContext;
        public TeachExerBll()
        {
            // A failure to get a context is swallowed without logging, leaving DBContext null.
            try { DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext(); }
            catch (Exception) { }
        }

        public TeachExerBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public  int InsertTeachExer(TeachExer m_TeachExer)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                bool b = teachexerdao.InsertTeachExer(m_TeachExer);
                // Returns the entity's TeachExerID as it stands after the DAO call, not the DAO's
                // boolean b. The caller gets whatever key the object holds at that point.
                return m_TeachExer.TeachExerID;
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "InsertTeachExer", className); }
            // Reached only after the try block threw. The -1 marks the failed insert in place of
            // an ID.
            return -1;
        }

        public bool UpdateTeachExer(TeachExer m_TeachExer)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.UpdateTeachExer(m_TeachExer);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "UpdateTeachExer", className); }
            // Reached only after an exception has been logged; a DAO result of false is returned
            // directly from inside the try.
            return false;
        }

        public bool DeleteTeachExer(int m_TeachExerId)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.DeleteTeachExer(m_TeachExerId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteTeachExer", className); }
            return false;
        }

        public bool DeleteTeachExerByUserId(int m_UserId)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // Uses the DAO's separate user-based delete rather than deleting by exercise ID.
                return teachexerdao.DeleteTeachExerByUserId(m_UserId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "DeleteTeachExerByUserId", className); }
            return false;
        }

        public TeachExer GetTeachExerById(int m_TeachExerId)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetTeachExerById(m_TeachExerId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetTeachExerById", className); }
            // Null here means an exception was caught; the DAO's own result, null or not, is
            // returned from inside the try.
            return null;
        }

        public IQueryable<TeachExer> GetTeachExerByTeacherId(int m_TeachExerId)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetTeachExerByTeacherId(m_TeachExerId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetTeachExerByTeacherId", className); }
            return null;
        }

        public IQueryable<TeachExer> GetAllTeachExer()
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetAllTeachExer();
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetAllTeachExer", className); }
            return null;
        }

        public IQueryable<TeachExer> GetExerByClassSetId(int classSetId, string exerType, int stuId)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // stuId is forwarded together with the class set ID and exercise type; no
                // filtering is added at this level.
                return teachexerdao.GetExerByClassSetId(classSetId, exerType, stuId);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByClassSetId", className); return null; }
        }

        public IQueryable<TeachExer> GetExerByCId(int classSetId, string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetExerByCId( classSetId, exerType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByCId", className); return null; }
        }

        public IQueryable<TeachExer> GetExerByCondition(int classSetId, int teaId, string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetExerByCondition(classSetId, teaId, exerType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByCondition", className); return null; }
        }

        public IQueryable<TeachExer> GetExerByTeaAndExerType(int teaId, string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetExerByTeaAndExerType(teaId, exerType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByTeaAndExerType", className); return null; }
        }

        public IQueryable<TeachExerStatistic> GetTeachExerStatistic(TeacherExerFilter filter)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // The filter goes to the DAO unchanged. GetTeachExerStatisticByAllTerm below calls
                // the same DAO query with a filter built for each term.
                return teachexerdao.GetTeachExerStatistic(filter);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByCondition", className); return null; }
        }

        public IQueryable<StuExerStatistic> GetStuExerFilterByMonth(TeacherExerFilter filter)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetStuExerFilterByMonth(filter);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetStuExerFilterByMonth", className); return null; }
        }

        public IQueryable<TeachExer> GetExerByCreateUserId(int teaId, string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // Calls the DAO's two-argument GetExerByCondition overload rather than
                // GetExerByTeaAndExerType, even though the arguments match. Errors are logged
                // under the GetExerByCondition label.
                return teachexerdao.GetExerByCondition(teaId, exerType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByCondition", className); return null; }
        }

        public int GetExerTotalCountByCondition(int teaId, string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                return teachexerdao.GetExerTotalCountByCondition(teaId, exerType);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerTotalCountByCondition", className); }
            // A result of 0 comes both from a caught exception and from a real count of zero, so
            // the count alone does not tell the two apart.
            return 0;
        }

        public IQueryable<TeachExer> GetExerByConditionByPage(int teaId, string exerType, PageInfo page)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // The PageInfo is passed to the DAO unchanged; paging happens there.
                return teachexerdao.GetExerByConditionByPage(teaId, exerType, page);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByConditionByPage", className); return null; }
        }

        public IQueryable<TeachExer> GetExerByCIdOrPublishState(int classSetId,string publishState,string exerType)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // The publish-state filter is composed onto the DAO's query and runs only when the
                // caller enumerates it. If GetExerByCId returns null, Where throws
                // ArgumentNullException, which is caught, logged under the GetExerByCId label, and
                // turned into null.
                return teachexerdao.GetExerByCId(classSetId, exerType).Where(p => p.IfPublish == publishState);
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetExerByCId", className); return null; }

        }

        /// <summary>
        /// 按学期统计某年（学期与该年相交）布置的习作数量：每个学期一行，TermName 与 TermCount
        /// </summary>
        public List<TeachExerStatistic> GetTeachExerStatisticByAllTerm(int year)
        {
            try
            {
                TeachExerDao teachexerdao = new TeachExerDao(DBContext);
                // All terms are loaded with ToList and filtered in memory. A term is kept when its
                // span touches the year: its end year is not before it, and its start year (or end
                // year when there is no start date) is not after it. A term starting in year Y-1
                // and ending in Y is kept for both Y-1 and Y. A term with no start date that ends
                // in Y is kept only for Y.
                var terms = new TermDao(DBContext).GetAllTerms().ToList().Where(t => t.TermEndDate.Year >= year && (t.TermStartDate ?? t.TermEndDate).Year <= year);
                // Terms are ordered by end date, and each one yields a single row. Its TermCount
                // runs a separate count through GetTeachExerStatistic, using the term's bounds and
                // WriteEnum.Exer, so N terms mean N count queries. A missing start date becomes
                // DateTime.MinValue, which leaves the range open at the start. The final ToList
                // runs inside the try, so any failure in these queries is logged and gives null.
                return terms.OrderBy(t => t.TermEndDate).Select(t => new TeachExerStatistic
                {
                    TermName = t.TermName,
                    TermCount = teachexerdao.GetTeachExerStatistic(new TeacherExerFilter { DStart = t.TermStartDate ?? DateTime.MinValue, DEnd = t.TermEndDate, exerType = WriteEnum.Exer }).Count()
                }).ToList();
            }
            catch (Exception e) { WriteSysLog.PrintLog(e.Message, "GetTeachExerStatisticByAllTerm", className); return null; }
        }
    }
}
