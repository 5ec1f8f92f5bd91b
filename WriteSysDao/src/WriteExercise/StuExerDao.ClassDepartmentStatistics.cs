/*
 * Builds per-person exercise counts from the student-exercise table for one exercise type and date
 * range, either per student in one class or per teacher in one department. The class ID in the
 * filter is checked first, so it wins when both IDs are set. Each branch groups the matching rows
 * and counts them by state into StuExerStatistic rows, which are returned as a query that has not
 * yet run.
 */
using WriteSysDao;
using WriteSysEntity;
using WriteSysEntity.DB;
using WriteSysLinq;
using WriteSysUtil;
using System;
using System.Data.Objects;
using System.Linq;

namespace WriteSysDao.WriteExercise
{
    public partial class StuExerDao
    {
        #region 查看学年作业
        /// <summary>
        /// The result is a deferred query, so the database is read only when the caller enumerates
        /// it. For example, with classSetId 5 and DepartmentId 3 the class branch is returned.
        /// </summary>
        public IQueryable<StuExerStatistic> GetStuExerStatistic(TeacherExerFilter filter)
        {
            try
            {
                IQueryable<StuExerStatistic> list;
                int classSetId = filter.classSetId;
                int departmentId = filter.DepartmentId;
                var dStart = filter.DStart;
                var dEnd = filter.DEnd;
                var exerType = filter.exerType;
                #region 按班级查询
                if (classSetId != 0)
                {
                    // An exercise counts only if it was made on or after DStart and ends on or
                    // before DEnd, so it lies wholly inside the range.
                    list = (from m in DBContext.StuExer//作业表
                            where m.Student.ClassSetID == classSetId && m.TeachExer.ExerMakeTime >= dStart && m.TeachExer.ExerEndTime <= dEnd && m.TeachExer.ExerType == exerType
                            group m by new { m.SysUserID, m.Student.RealName } into g//分组
                            select new StuExerStatistic
                            {
                                StudentId = g.Key.SysUserID,//学生ID
                                classSetId=classSetId,
                                UserName = g.Key.RealName,//学生姓名
                                NoDoCount = g.Count(m => m.ExerState == WriteEnum.Exer_UnSubmit),//未做数量
                                DoingCount = g.Count(m => m.ExerState == WriteEnum.Exer_DoSubmit),//进行中数量
                                CompleteCount = g.Count(m => m.ExerState == WriteEnum.Exer_Submit),//已完成数量（提交）
                                AllCount = g.Count()//总数量
                            });
                    return list;
                }
                #endregion
                #region 按系部查询
                // Zero means no department was chosen. Rows are grouped by the teacher who set the
                // exercise, so each teacher's students' exercises are counted by comment state.
                if (departmentId != 0)
                {
                    list = (from m in DBContext.StuExer
                            where m.TeachExer.Teacher.DepartmentId == departmentId && m.TeachExer.ExerMakeTime >= dStart && m.TeachExer.ExerEndTime <= dEnd && m.TeachExer.ExerType == exerType
                            group m by new { m.TeachExer.SysUserID, m.TeachExer.Teacher.RealName } into g//分组
                            select new StuExerStatistic
                            {
                                TeacherId = g.Key.SysUserID,//老师ID
                                UserName = g.Key.RealName,//老师姓名
                                NoCommentCount = g.Count(q => q.CommentState == "0"),//未点评
                                CommentingCount = g.Count(q => q.CommentState == "1"),//点评中数量
                                CompleteCommentCount = g.Count(q => q.CommentState == "2"),//已完成数量
                                AllCommentCount = g.Count()//总数量
                            });

                    return list;
                }
                #endregion
                // When neither ID is set, callers get null rather than an empty query.
                return null;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers still see the failure.
                WriteSysLog.PrintLog(ex.Message, "GetExerByCondition", className);
                throw ex;
            }
        }
        #endregion
    }
}
