/*
 * Data access for teacher-created writing exercises (TeachExer rows) over a single Entity
 * Framework ObjectContext, which is either taken from DBContextManager or supplied by the caller.
 * All members share that context, so entities loaded by one call stay tracked, and any SaveChanges
 * call writes every pending change, not only the current one. Insert, update and delete call
 * SaveChanges and return true when at least one row was affected. Most readers return an
 * unexecuted IQueryable that the caller composes and runs later. The statistics readers project
 * into TeachExerStatistic or StuExerStatistic. Almost every method logs the exception message with
 * a method label and className through WriteSysLog, then rethrows it.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysLinq;
using System.Data.Objects;

namespace WriteSysDao.WriteExercise
{
    public class TeachExerDao
    {
        /// <summary>
        /// Passed as the class label to every WriteSysLog.PrintLog call below.
        /// </summary>
        private const string className = "TeachExerDao";
        /// <summary>
        /// Shared by every method; entities returned by the readers remain attached to it, which
        /// UpdateTeachExer relies on when it edits a loaded instance and then saves.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// If DBContextManager.GetDBContext throws, the exception is discarded and DBContext stays
        /// null, so every later member throws a NullReferenceException as soon as it touches the
        /// context.
        /// </summary>
        public TeachExerDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
                //ignore Entity错误
            }
        }
        /// <summary>
        /// Uses the caller's context, so this DAO and others built on the same instance share one
        /// change tracker and one SaveChanges.
        /// </summary>
        public TeachExerDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// AddObject only marks the entity as added; nothing reaches the database until
        /// SaveChanges, whose result counts every pending change in the shared context, so earlier
        /// unsaved edits are written and counted too.
        /// </summary>
        public bool InsertTeachExer(TeachExer m_TeachExer)
        {
            try
            {
                DBContext.TeachExer.AddObject(m_TeachExer);
                int count = DBContext.SaveChanges();
                if (count < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception er)
            {
                // Only a zero count yields false; database or validation failures are logged and
                // rethrown instead of being turned into a return value.
                WriteSysLog.PrintLog(er.Message, "InsertTeachExer", className);
                throw er;
            }
        }

        /// <summary>
        /// Loads the stored row by key and copies the fields listed in the region onto it; fields
        /// not listed, such as TeachExerID and ExerMakeTime, keep their stored values, so a new
        /// column must be copied here to become updatable.
        /// </summary>
        public bool UpdateTeachExer(TeachExer m_TeachExer)
        {
            try
            {
                // First throws InvalidOperationException when no row has this TeachExerID, so an
                // unknown id surfaces as a logged exception rather than a false result.
                TeachExer newTeachExer = DBContext.TeachExer.First(p => p.TeachExerID == m_TeachExer.TeachExerID);
                #region 赋值
                newTeachExer.StartParagraphContent = m_TeachExer.StartParagraphContent;
                newTeachExer.TailerParagraphContent = m_TeachExer.TailerParagraphContent;
                newTeachExer.ArticleTypeID = m_TeachExer.ArticleTypeID;
                newTeachExer.CategoryID = m_TeachExer.CategoryID;
                newTeachExer.SysUserID = m_TeachExer.SysUserID;
                newTeachExer.TeachExerTitle = m_TeachExer.TeachExerTitle;
                newTeachExer.TeachExerDesc = m_TeachExer.TeachExerDesc;
                newTeachExer.TeachExerRefDoc = m_TeachExer.TeachExerRefDoc;
                newTeachExer.WordNum = m_TeachExer.WordNum;
                newTeachExer.IfHandWrite = m_TeachExer.IfHandWrite;
                newTeachExer.ExerEndTime = m_TeachExer.ExerEndTime;
                newTeachExer.IfPublish = m_TeachExer.IfPublish;
                newTeachExer.PublishTime = m_TeachExer.PublishTime;
                newTeachExer.IfTimeExer = m_TeachExer.IfTimeExer;
                newTeachExer.WriteDur = m_TeachExer.WriteDur;
                newTeachExer.ExerType = m_TeachExer.ExerType;
                newTeachExer.IfShowWord = m_TeachExer.IfShowWord;
                newTeachExer.IfShowSent = m_TeachExer.IfShowSent;
                newTeachExer.ifAssistant = m_TeachExer.ifAssistant;
                newTeachExer.ifOutline = m_TeachExer.ifOutline;
                newTeachExer.ifOutOfDate = m_TeachExer.ifOutOfDate;
                newTeachExer.CorrectNum = m_TeachExer.CorrectNum;
                #endregion
                // Writes the copied values of the tracked entity together with any other pending
                // changes in the shared context.
                int count = DBContext.SaveChanges();
                if (count < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception er)
            {
                string mEx = er.InnerException == null ? er.ToString() : er.InnerException.ToString();
                WriteSysLog.PrintLog(er.Message, "UpdateTeachExer", className);
                throw er;
            }
        }

        /// <summary>
        /// Marks the child rows of six dependent tables for deletion, then the exercise itself, and
        /// sends everything in one SaveChanges, which ObjectContext runs in a single transaction.
        /// The count covers all deleted rows; for example, two keywords, one file and the exercise
        /// give 4.
        /// </summary>
        public bool DeleteTeachExer(int m_TeachExerId)
        {
            try
            {
                //删除作文主题表
                var exerKeyWords = from c in DBContext.ExerKeyWord where c.TeachExerID == m_TeachExerId select c;
                // Enumerating the query runs it; each loaded row is then marked deleted in the
                // context, and nothing is removed from the database yet.
                foreach (ExerKeyWord key in exerKeyWords)
                {
                    DBContext.DeleteObject(key);
                }

                //删除作文参考资料表
                var deReRefDocs = from c in DBContext.RefDoc where c.TeachExerID == m_TeachExerId select c;
                foreach (RefDoc refDoc in deReRefDocs)
                {
                    DBContext.DeleteObject(refDoc);
                }

                //删除习作附件表
                var exFiles = from c in DBContext.ExerFile where c.TeachExerID == m_TeachExerId select c;
                foreach (ExerFile exerFile in exFiles)
                {
                    DBContext.DeleteObject(exerFile);
                }

                //删除习作信息段模版
                var tees = from c in DBContext.TeachExerSection where c.TeachExerId == m_TeachExerId select c;
                foreach (TeachExerSection tee in tees)
                {
                    DBContext.DeleteObject(tee);
                }

                //删除自拟题作文表
                var TeachExerThemes = from c in DBContext.TeachExerTheme where c.TeachExerId == m_TeachExerId select c;
                foreach (TeachExerTheme TeachExerTheme in TeachExerThemes)
                {
                    DBContext.DeleteObject(TeachExerTheme);
                }

                //删除习作类别中间表
                var teachExerCategorys = from c in DBContext.TheachExerCategory where c.TheachExerId == m_TeachExerId select c;
                // This table's entity set and its key property are spelled TheachExer, unlike the
                // others.
                foreach (var teachExerCategory in teachExerCategorys)
                {
                    DBContext.DeleteObject(teachExerCategory);

                }
                // First throws InvalidOperationException for an unknown id; the child rows already
                // marked above then stay marked in the shared context, because SaveChanges is
                // never reached.
                var teachExer = DBContext.TeachExer.First(p => p.TeachExerID == m_TeachExerId);
                DBContext.DeleteObject(teachExer);

                // Children and parent are marked in the same context before this single save, so
                // EF can order the deletes so that no child row is left pointing at a removed
                // exercise.
                int count = DBContext.SaveChanges();
                if (count < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "DeleteTeachExer", className);
                throw er;
            }
        }

        /// <summary>
        /// 删除老师所有作文方法
        /// </summary>
        /// <param name="m_UserId">老师id</param>
        /// <returns></returns>
        public bool DeleteTeachExerByUserId(int m_UserId)
        {
            try
            {
                // ToList loads the full set first, so the loop walks a fixed list while each
                // DeleteTeachExer call runs its own SaveChanges.
                List<TeachExer> DeTeachExers = DBContext.TeachExer.Where(p => p.SysUserID == m_UserId).ToList();
                // Starts true, so a teacher with no exercises gets true. The loop stops at the
                // first false; deletions saved by earlier iterations are not rolled back.
                var isTrue = true;
                foreach(var m_TeachExer in DeTeachExers)
                {
                    isTrue = DeleteTeachExer(m_TeachExer.TeachExerID);
                    if (!isTrue)
                        break;
                }
                return isTrue;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "DeleteTeachExerByUserId", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据作文id获取作文的详细信息
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public TeachExer GetTeachExerById(int m_TeachExerId)
        {
            try
            {
                // First rather than FirstOrDefault means this never returns null: a missing id
                // throws, and the exception is logged and rethrown.
                var teachExers = from m in DBContext.TeachExer
                                 where m.TeachExerID == m_TeachExerId
                                 select m;
                TeachExer teachExer = teachExers.First();
                return teachExer;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetTeachExerById", className);
                throw er;
            }
        }

        /// <summary>
        /// 获取老师创建的习作列表
        /// </summary>
        /// <param name="m_TeacherId"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetTeachExerByTeacherId(int m_TeacherId)
        {
            try
            {
                // Only the query is built here; it runs when the caller enumerates it, outside
                // this try, so query failures at that point are not logged by this method.
                var teachExers = from m in DBContext.TeachExer
                                 where m.SysUserID == m_TeacherId
                                 select m;
                return teachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetTeachExerByTeacherId", className);
                throw er;
            }
        }

        /// <summary>
        /// 获取所有作文
        /// </summary>
        /// <returns></returns>
        public IQueryable<TeachExer> GetAllTeachExer()
        {
            try
            {
                // Unfiltered query over the whole table; the caller is expected to add filtering
                // or paging before enumerating it.
                var m_teachExers = from m in DBContext.TeachExer
                                   select m;
                return m_teachExers; 
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetAllTeachExer", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据班级获取相应的习作
        /// </summary>
        /// <param name="classSetId"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetExerByClassSetId(int classSetId,string exerType,int stuId)
        {
            try
            {
                // ToList runs at once and brings the ids of exercises assigned to the class into
                // memory; Contains below is translated into an IN list, and an empty list matches
                // no exercise.
                var exerList = (from m in DBContext.TeachExerClass
                                where m.ClassSetId == classSetId
                                select m.TeachExerId).ToList();
                // Keeps exercises of the requested type that are assigned to the class and for
                // which the student has no StuExer row yet; for example, ids 5 and 9 assigned,
                // student already has a row for 9, the result is 5 only.
                var mTeachExers = from te in DBContext.TeachExer
                                  where exerList.Contains(te.TeachExerID)/* 已经布置的习作 */
                                  && te.ExerType == exerType
                                  && !te.StuExer.Any(p => p.SysUserID == stuId)/* 此习作已为自己创建的习作*/
                                  select te;
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByClassSetId", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据班级，习作类型筛选
        /// </summary>
        /// <param name="classSetId"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetExerByCId(int classSetId,string exerType)
        {
            try
            {
                // Same two-step lookup as GetExerByClassSetId, but without excluding exercises the
                // student has already started.
                var exerList = (from m in DBContext.TeachExerClass
                                where m.ClassSetId == classSetId
                                select m.TeachExerId).ToList();
                var mTeachExers = from m in DBContext.TeachExer
                                    where exerList.Contains(m.TeachExerID)
                                    && m.ExerType == exerType
                                    select m;
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCId", className);
                throw er;
            }
        }

        /// <summary>
        /// 按教师姓名 习作类型 班级筛选 班级可以为全部
        /// </summary>
        /// <param name="classSetId"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetExerByCondition(int classSetId, int teaId, string exerType)
        {
            try
            {
                // Class assignment ids are fetched immediately, while the returned exercise query
                // stays deferred.
                var exerList = (from m in DBContext.TeachExerClass
                                where m.ClassSetId == classSetId
                                select m.TeachExerId).ToList();
                var mTeachExers = from m in DBContext.TeachExer
                                  where exerList.Contains(m.TeachExerID)
                                  && (m.SysUserID == teaId || teaId == null)
                                  && m.ExerType == exerType
                                  select m;
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCondition", className);
                throw er;
            }
        }
        public IQueryable<TeachExer> GetExerByTeaAndExerType(int teaId, string exerType)
        {
            try
            {
                // Filters by creator and exercise type only, with no class restriction.
                var mTeachExers = from m in DBContext.TeachExer
                                  where (m.SysUserID == teaId || teaId == null)
                                  && m.ExerType == exerType
                                  select m;
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCondition", className);
                throw er;
            }
        }

        /// <summary>
        /// Chooses one of two result shapes by DepartmentId. Zero gives one row per exercise with
        /// details. Non-zero gives one row per teacher in that department, with only CreateUserId,
        /// UserName and teaExerCount filled.
        /// </summary>
        public IQueryable<TeachExerStatistic> GetTeachExerStatistic(TeacherExerFilter filter)
        {
            try
            {
                int classSetId = filter.classSetId;
                int departmentId = filter.DepartmentId;
                DateTime DStart = filter.DStart;
                DateTime DEnd = filter.DEnd;
                string exerType = filter.exerType;
                int teaId = filter.teaId;

                //查询所有老师的
                if (departmentId == 0)
                {
                    // Filters are stacked onto this query one by one, and the database is hit only
                    // when the caller enumerates the result.
                    var mTeachExers = from m in DBContext.TeachExer select m;
                    if (classSetId != 0)
                    {
                        // The class filter takes precedence at this stage: the teacher filter
                        // below is skipped when a class is given, but teaId is applied again after
                        // projection.
                        var exerList = (from m in DBContext.TeachExerClass
                                        where m.ClassSetId == classSetId
                                        select m.TeachExerId).ToList();
                        mTeachExers = from m in mTeachExers
                                      where (exerList.Contains(m.TeachExerID))
                                      select m;
                    }
                    // Example: classSetId 0 and teaId 7 filter on SysUserID 7 here and again at
                    // the CreateUserId check below, which gives the same rows.
                    if (classSetId == 0 && teaId != 0)
                    {
                        mTeachExers = from p in mTeachExers
                                      where (p.SysUserID == teaId)
                                      select p;
                    }
                    // A null or empty publishState means any publish state is accepted.
                    if (filter.publishState != null && filter.publishState != "")
                    {
                        mTeachExers = from p in mTeachExers
                                      where (p.IfPublish == filter.publishState)
                                      select p;
                    }
                    mTeachExers = from m in mTeachExers
                                  where (m.ExerType == exerType)
                                  select m;

                    // stuExerCount becomes a per-exercise subquery counting StuExer rows;
                    // classSetId only echoes the filter value, and the navigation properties
                    // Teacher and ArticleType supply the names.
                    IQueryable<TeachExerStatistic> eStatistics = from m in mTeachExers
                                  select new TeachExerStatistic
                                  {
                                      TeachExerID = m.TeachExerID,
                                      classSetId = classSetId,
                                      DStart = m.ExerMakeTime,
                                      DEnd = m.ExerEndTime,
                                      CreateUserId = m.SysUserID,
                                      UserName = m.Teacher.RealName,
                                      ExerType = m.ExerType,
                                      TeachExerTitle = m.TeachExerTitle,
                                      WordNum = m.WordNum,
                                      stuExerCount = m.StuExer.Count(),
                                      ArticleTypeName = m.ArticleType.ArticleTypeName
                                  };

                    // The date window applies to the projected values: DStart is ExerMakeTime and
                    // DEnd is ExerEndTime, so an exercise must be made on or after filter.DStart
                    // and end on or before filter.DEnd, both bounds inclusive.
                    eStatistics = eStatistics.Where(m => m.DStart >= DStart);
                    eStatistics = eStatistics.Where(m => m.DEnd <= DEnd);
                    // With a class given, this is the only teacher restriction; with no class, it
                    // repeats the earlier one.
                    if (teaId != 0)
                    {
                        eStatistics = eStatistics.Where(m => m.CreateUserId == teaId);
                    }
                    return eStatistics;
                }
                //查询某个部门所有老师的
                if (departmentId != 0)
                {
                    // Department branch: classSetId and teaId are not used here; publish state,
                    // type and the same inclusive date window still apply.
                    var mTeachExers = from m in DBContext.TeachExer select m;
                    if (filter.publishState != null && filter.publishState != "")
                    {
                        mTeachExers = from p in mTeachExers
                                      where (p.IfPublish == filter.publishState)
                                      select p;
                    }
                    var mtes = from m in mTeachExers
                               where ((m.Teacher.DepartmentId == departmentId)
                               && (m.ExerType == exerType)
                               && (m.ExerMakeTime >= DStart)
                               && (m.ExerEndTime <= DEnd))
                               select m;
                    // Groups on the id and name pair, so each teacher yields one row whose
                    // teaExerCount is that teacher's number of matching exercises.
                    var groupquery =
                        from te in mtes
                        group te by new
                        {
                            te.SysUserID,
                            te.Teacher.RealName
                        }
                            into g
                            select new TeachExerStatistic
                            {
                                CreateUserId = g.Key.SysUserID,
                                UserName = g.Key.RealName,
                                teaExerCount = g.Count()
                            };
                    return groupquery;
                }
                return null;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCondition", className);
                throw er;
            }
        }

        /// <summary>
        /// Returns the distinct teacher and ExerMakeTime pairs for the department, type and
        /// inclusive date window; no count is produced. Grouping uses the full ExerMakeTime value,
        /// so two exercises collapse into one row only when their make times are exactly equal.
        /// </summary>
        public IQueryable<StuExerStatistic> GetStuExerFilterByMonth(TeacherExerFilter filter)
        {
            try
            {
                // Rows with a null ExerMakeTime are excluded explicitly, so every group key
                // carries a make time.
                var mTeachExers = from m in DBContext.TeachExer
                                  where (m.Teacher.DepartmentId == filter.DepartmentId
                                  && m.ExerMakeTime >= filter.DStart
                                  && m.ExerEndTime <= filter.DEnd
                                  && m.ExerType == filter.exerType
                                  && m.ExerMakeTime != null)
                                  select m;
                var groupquery =
                    from te in mTeachExers
                    group te by new
                    {
                        TeacherId = te.SysUserID,
                        UserName = te.Teacher.RealName,
                        ExerMakeTime = te.ExerMakeTime
                    }
                        into g
                        select new StuExerStatistic
                        {
                            TeacherId = g.Key.TeacherId,
                            UserName = g.Key.UserName,
                            ExerMakeTime = g.Key.ExerMakeTime
                        };
                return groupquery;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCondition", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据教师ID和习作类型进行筛选
        /// </summary>
        /// <param name="teaId"></param>
        /// <param name="exerType"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetExerByCondition(int teaId, string exerType)
        {
            try
            {
                // Same filter as GetExerByTeaAndExerType; this overload differs from the
                // class-based one only by its parameters.
                var mTeachExers = from m in DBContext.TeachExer
                                  where (m.SysUserID == teaId || teaId == null)
                                  && m.ExerType == exerType
                                  select m;
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByCondition", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据教师ID和习作类型进行查询满足条件的行数
        /// </summary>
        /// <param name="teaId"></param>
        /// <param name="exerType"></param>
        /// <returns></returns>
        public int GetExerTotalCountByCondition(int teaId, string exerType)
        {
            try
            {
                // Count returns an int, so unlike the IQueryable readers, this query runs on the
                // database inside the try and its failures are logged here.
                var iTotalCount = (from m in DBContext.TeachExer
                                  where (m.SysUserID == teaId || teaId == null)
                                  && m.ExerType == exerType
                                  select m).Distinct().Count();
                return iTotalCount;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerTotalCountByCondition", className);
                throw er;
            }
        }

        /// <summary>
        /// 根据教师ID和习作类型进行筛选，需要分页
        /// </summary>
        /// <param name="teaId"></param>
        /// <param name="exerType"></param>
        /// <returns></returns>
        public IQueryable<TeachExer> GetExerByConditionByPage(int teaId, string exerType,PageInfo page)
        {
            try
            {
                var iTotalCount = 0;
                // CurrentPage is zero-based: page 2 with PageSize 10 gives a cap of 30 rows.
                iTotalCount = (page.CurrentPage + 1) * page.PageSize;
                var mTeachExers = from m in DBContext.TeachExer
                                  where (m.SysUserID == teaId || teaId == null)
                                  && m.ExerType == exerType
                                  select m;
                // Ordering by TeachExerID gives a stable order; EF requires an OrderBy before
                // Skip.
                mTeachExers = mTeachExers.OrderBy(p => p.TeachExerID).Take(iTotalCount); 
                // Continuing the example, the query skips 20 rows of the first 30 and takes 10,
                // returning the 21st to 30th exercises by id.
                mTeachExers = mTeachExers.OrderBy(p => p.TeachExerID).Skip(page.CurrentPage * page.PageSize).Take(page.PageSize);
                return mTeachExers;
            }
            catch (Exception er)
            {
                WriteSysLog.PrintLog(er.Message, "GetExerByConditionByPage", className);
                throw er;
            }
        }

        /// <summary>
        /// 按学期统计教师布置的练习数（练习制作时间在学期起止日期之间）
        /// </summary>
        public IQueryable<TeachExerStatistic> GetTeachExerStatisticByTerms(int teaId)
        {
            // One row per term, ordered by start date. Each TermCount is a correlated subquery
            // counting this teacher's exercises whose make time falls between the term's start and
            // end dates, inclusive, so a term with none gives 0. There is no try here, so failures
            // propagate without being logged.
            return from t in DBContext.Terms
                   orderby t.TermStartDate
                   select new TeachExerStatistic
                   {
                       TermName = t.TermName,
                       TermCount = DBContext.TeachExer.Count(m => m.SysUserID == teaId && m.ExerMakeTime >= t.TermStartDate && m.ExerMakeTime <= t.TermEndDate)
                   };
        }
    }
}
