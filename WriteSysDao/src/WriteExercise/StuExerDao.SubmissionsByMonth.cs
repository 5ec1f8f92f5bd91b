/*
 * Adds to StuExerDao a deferred query listing a class's submitted student exercises within a date
 * window, one row per student and distinct submit time.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;



namespace WriteSysDao.WriteExercise
{
    public partial class StuExerDao
    {
        /// <summary>
        /// 根据条件筛选已经提交的学生作业
        /// </summary>
        public IQueryable<StuExerStatistic> GetStuExerFilterByMonth(TeacherExerFilter filter)
        {
            try
            {
                int classSetId = filter.classSetId;
                DateTime DStart = filter.DStart;
                DateTime DEnd = filter.DEnd;
                string exerType = filter.exerType;
                // An exercise qualifies only if its whole window, make time to end time, lies
                // inside DStart..DEnd and it has a submit time; grouping by user, name and submit
                // time turns, for example, two submissions at the same instant into one row.
                var query = from m in this.DBContext.StuExer
                        where (
                                m.Student.ClassSetID == classSetId &&
                                m.TeachExer.ExerMakeTime >= DStart &&
                                m.TeachExer.ExerEndTime <= DEnd &&
                                (m.TeachExer.ExerType == exerType) &&
                                m.StuExerSubmitTime != null
                            )
                        group m by new { m.SysUserID, m.Student.RealName, m.StuExerSubmitTime } into g
                        select new StuExerStatistic {StudentId=g.Key.SysUserID,classSetId=classSetId,UserName=g.Key.RealName,StuExerSubmitTime = g.Key.StuExerSubmitTime} ;

                return query;
            }
            catch (Exception e)
            {
                WriteSysUtil.WriteSysLog.PrintLog(e.Message, "GetExerByCondition", className);
                throw e;
            }
        }
    }
}
