/*
 * Summarises one teacher's exercises by counting student submissions in each comment state.
 * Student exercise rows are narrowed by the owning teacher, the exercise's make and end times, the
 * exercise type and, optionally, the publish state. They are then grouped per exercise. The result
 * is a deferred query, and a zero teacher id yields null instead.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    public partial class StuExerDao
    {
        /// <summary>
        /// 根据老师ID 查询学生练习综合信息
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IQueryable<StuExerStatistic> GetStuExerStatisticByTeaId(TeacherExerFilter filter)
        {
            IQueryable<StuExer> exer;

            try
            {
                int teaid = filter.teaId;
                DateTime DStart = filter.DStart;
                DateTime? DEnd = filter.DEnd;
                string exerType = filter.exerType;
                // A zero id skips every filter and returns null, so callers must check for null
                // before enumerating.
                if (teaid!=0)               //因为老师ID不能等于0
                {
                    exer = from m in DBContext.StuExer select m;
                    // The publish filter applies only when a non-empty state is given; otherwise
                    // all publish states pass.
                    if (filter.publishState != null && filter.publishState != "")
                    {
                        exer = from p in exer where p.TeachExer.IfPublish == filter.publishState select p;
                    }
                    exer = from m in exer
                           where (m.TeachExer.SysUserID == teaid) && (m.TeachExer.ExerMakeTime >= DStart)
                           && (m.TeachExer.ExerEndTime <= DEnd) && (m.TeachExer.ExerType == exerType)
                           select m;

                    // For example, a group whose states are "0", "0" and "2" gives 2, 0, 1 and an
                    // AllCommentCount of 3.
                    var grouped =
                        from m in exer
                        group m by new { m.TeachExerID, m.TeachExer.TeachExerTitle } into g
                        select new StuExerStatistic
                        {
                            TeachExerID = g.Key.TeachExerID,
                            TeachExerTitle = g.Key.TeachExerTitle,
                            NoCommentCount = g.Where(m => m.CommentState == "0").Count(),
                            CommentingCount = g.Where(m => m.CommentState == "1").Count(),
                            CompleteCommentCount = g.Where(m => m.CommentState == "2").Count(),
                            AllCommentCount = g.Count()
                        };

                    // The query runs only when the caller enumerates it, so database errors raised
                    // then bypass this catch.
                    return grouped;
                }

                return null;
            }
            catch (Exception ex)
            {
                // The message is logged before rethrowing.
                WriteSysLog.PrintLog(ex.Message, "GetExerByCondition", className);
                throw ex;
            }
        }
    } 
}
