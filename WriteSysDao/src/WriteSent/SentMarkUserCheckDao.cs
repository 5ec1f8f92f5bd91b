/*
 * Stores, edits, removes and reports check records that tie a student exercise and sentence split
 * to a check type and comment text, all through one Entity Framework context. Single-row writes
 * commit immediately with SaveChanges. The bulk deletes first load the matching rows, then call
 * DeleteSentMarkUserCheck once per row, so each row is its own commit. The two report methods join
 * through StuExer to filter by teacher exercise, class or student: one groups rows in memory to
 * count students per type, and the other returns a sorted deferred query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Objects;

namespace WriteSysDao.WriteSent
{
    public class SentMarkUserCheckDao
    {
        private const string className = "SentMarkUserCheckDao";
        private WriteSysEntities DBContext;

        public SentMarkUserCheckDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Supplying a context makes these writes share it; each SaveChanges here also commits
        /// whatever else is pending on that context.
        /// </summary>
        public SentMarkUserCheckDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        
        /// <summary>
        /// 增加用户评价类型及批语
        /// </summary>
        /// <param name="m_SentMarkUserCheck"></param>
        /// <returns></returns>
        public bool InsertSentMarkUserCheck(SentMarkUserCheck m_SentMarkUserCheck)
        {
            try
            {
                DBContext.AddToSentMarkUserCheck(m_SentMarkUserCheck);
                // SaveChanges reports how many entries were written; fewer than one means nothing
                // was stored and the method returns false.
                int n = DBContext.SaveChanges();
                if (n < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentMarkUserCheck", className);
                throw e;
            }
        }

        /// <summary>
        /// 更新用户评价类型及批语
        /// </summary>
        /// <param name="m_SentMarkUserCheck"></param>
        /// <returns></returns>
        public bool UpdateSentMarkUserCheck(SentMarkUserCheck m_SentMarkUserCheck)
        {
            try
            {
                // First throws when the id is missing; the error is logged and rethrown. The id
                // itself is used only to find the row and is never copied.
                SentMarkUserCheck m_SentMarkUserCheckUpdate = DBContext.SentMarkUserCheck.First(p=>p.SentMarkUserCheckId==m_SentMarkUserCheck.SentMarkUserCheckId);
                m_SentMarkUserCheckUpdate.StuExerID = m_SentMarkUserCheck.StuExerID;
                m_SentMarkUserCheckUpdate.SentSplitId = m_SentMarkUserCheck.SentSplitId;
                m_SentMarkUserCheckUpdate.UserCheckTypeId = m_SentMarkUserCheck.UserCheckTypeId;
                m_SentMarkUserCheckUpdate.CheckContent = m_SentMarkUserCheck.CheckContent;
                int n = DBContext.SaveChanges();
                if (n < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentMarkUserCheck", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据主键ID删除用户评价类型及批语
        /// </summary>
        /// <param name="m_SentMarkUserCheckId"></param>
        /// <returns></returns>
        public bool DeleteSentMarkUserCheck(int m_SentMarkUserCheckId)
        {
            try
            {
                // The row is fetched so the context tracks it, because DeleteObject only removes
                // tracked entities.
                SentMarkUserCheck m_SentMarkUserCheck = DBContext.SentMarkUserCheck.First(p => p.SentMarkUserCheckId == m_SentMarkUserCheckId);
                DBContext.DeleteObject(m_SentMarkUserCheck);
                int n = DBContext.SaveChanges();
                if (n < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentMarkUserCheck", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据ID得到用户评价类型及批语
        /// </summary>
        /// <param name="m_SentMarkUserCheckId"></param>
        /// <returns></returns>
        public SentMarkUserCheck GetSentMarkUserCheckById(int m_SentMarkUserCheckId)
        {
            IQueryable<SentMarkUserCheck> querySentMarkUserCheck;
            try
            {
                querySentMarkUserCheck = from m in DBContext.SentMarkUserCheck
                         where m.SentMarkUserCheckId == m_SentMarkUserCheckId                         
                         select m;
                return querySentMarkUserCheck.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentMarkUserCheckById", className);
                throw e;
            }
        }


        /// <summary>
        /// 得到全部用户评价类型及批语
        /// </summary>
        /// <returns></returns>
        public IQueryable<SentMarkUserCheck> GetAllSentMarkUserCheck()
        {
            try
            {
                IQueryable<SentMarkUserCheck> q = from m in DBContext.SentMarkUserCheck
                                                  select m;
                return q;


            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentMarkUserCheck", className);
                throw e;
            }
       }


        /// <summary>
        /// 根据教师布置作业ID 删除所有用户评价类型及批语
        /// </summary>
        /// <param name="m_TeachExerID"></param>
        /// <returns></returns>
        public bool DeleteAllSentMarkUserCheckByTeachExerID(int m_TeachExerID)
        {
            try
            {
                // ToList pulls every matching row before any delete, so the loop does not
                // enumerate a query while the context changes underneath it.
                List<SentMarkUserCheck> ListSentMarkUserCheck = DBContext.SentMarkUserCheck.Where(m => m.StuExer.TeachExerID == m_TeachExerID).ToList();
                // flag starts true, so when no rows match the method reports success.
                bool flag = true;
                foreach(SentMarkUserCheck m_sentMarkUserCheck in ListSentMarkUserCheck)
                {
                    // Each call commits on its own, so a failure midway leaves earlier rows
                    // deleted; the loop stops at the first false.
                    flag = this.DeleteSentMarkUserCheck(m_sentMarkUserCheck.SentMarkUserCheckId);
                    if(flag==false)
                    {
                        break;
                    }
                }
                return flag;
            }
            catch(Exception e)
            {
                // Exceptions rethrown by DeleteSentMarkUserCheck end here and become false, unlike
                // the single-row methods, which rethrow.
                WriteSysLog.PrintLog(e.Message, "DeleteAllSentMarkUserCheckByTeachExerID", className);
                return false;
            }

        }



        /// <summary>
        /// 根据学生习题ID 删除所有用户设定评价类型及批注内容
        /// </summary>
        /// <param name="stuExerId"></param>
        /// <returns></returns>
        public bool DeleteSentMarkUserCheckByStuExerId(int stuExerId)
        {
            try
            {
                // Same pattern as the teacher-exercise delete, but filtered on the student
                // exercise id directly, with no join through StuExer.
                List<SentMarkUserCheck> ListSentMarkUserCheck = DBContext.SentMarkUserCheck.Where(m => m.StuExerID == stuExerId).ToList();
                bool flag = true;
                foreach(SentMarkUserCheck m_sentMarkUserCheck in ListSentMarkUserCheck)
                {
                    flag = this.DeleteSentMarkUserCheck(m_sentMarkUserCheck.SentMarkUserCheckId);
                    if(flag==false)
                    {
                        break;
                    }
                }
                return flag;
            }
            catch(Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentMarkUserCheckByStuExerId", className);
                return false;
            }

        }

        /// <summary>
        /// 练习的人工检查按类别统计（classSetId 不为 0 时只统计该班学生）：类别、涉及的学生数与学生 id
        /// </summary>
        public List<SentUserCheckEntity> GetUserCheckStatistic(int teachExerId, int classSetId)
        {
            // There is no try block, so a null context or a query error reaches the caller
            // unlogged. The filters are composed before anything runs, so the class condition
            // lands in the same SQL.
            var checks = DBContext.SentMarkUserCheck.Where(m => m.StuExer.TeachExerID == teachExerId);
            if (classSetId != 0) checks = checks.Where(m => m.StuExer.Student.ClassSetID == classSetId);
            // Only the three needed columns are fetched, and ToList ends the database part; the
            // grouping below runs in memory.
            var rows = checks.Select(m => new { m.UserCheckTypeId, m.UserCheckType.UserCheckTypeName, m.StuExer.SysUserID }).ToList();
            // Rows are grouped by type id and name together and ordered by id. For example, rows
            // (type 1, user 5), (1, 5), (1, 7), (2, 5) give type 1 with stuCount 2 and ids [5, 7],
            // then type 2 with stuCount 1 and [5].
            return rows.GroupBy(m => new { m.UserCheckTypeId, m.UserCheckTypeName }).OrderBy(g => g.Key.UserCheckTypeId).Select(g =>
            {
                // Distinct keeps one entry per student because a student may have several checks
                // of one type; a null SysUserID counts as one more distinct entry.
                List<int?> stuIds = g.Select(m => m.SysUserID).Distinct().ToList();
                return new SentUserCheckEntity { UserCheckTypeId = g.Key.UserCheckTypeId, UserCheckTypeName = g.Key.UserCheckTypeName, stuCount = stuIds.Count, StuIdList = stuIds };
            }).ToList();
        }

        /// <summary>
        /// 某学生在某练习中某一检查类别的全部批注
        /// </summary>
        public IQueryable<SentUserCheckDetailsEntity> GetUserCheckDetails(int sysUserId, int userCheckTypeId, int teachExerId)
        {
            // Returned unexecuted; when the caller enumerates, the comments come back sorted by
            // student exercise and then by sentence split.
            return from m in DBContext.SentMarkUserCheck
                   where m.StuExer.SysUserID == sysUserId && m.UserCheckTypeId == userCheckTypeId && m.StuExer.TeachExerID == teachExerId
                   orderby m.StuExerID, m.SentSplitId
                   select new SentUserCheckDetailsEntity { StuExerID = m.StuExerID, SentSplitId = m.SentSplitId, UserCheckTypeName = m.UserCheckType.UserCheckTypeName, CheckContent = m.CheckContent };
        }
    }
}
