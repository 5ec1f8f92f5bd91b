/*
 * Manages StuExerRelativePronoun rows for a student exercise through one shared Entity Framework
 * context: insert, update by row id, delete by row id or by teacher exercise, and reads by student
 * exercise id. Each write changes tracked objects, calls SaveChanges once and reports true only
 * when at least one entry was written. Every method logs failures with a label and this class
 * name, then rethrows. The count here is simply the number of matching rows, not a sum parsed from
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.ExerAnalysis
{
    public class StuExerRelativePronounDao
    {
        private const string className = "StuExerRelativePronounDao";
        /// <summary>
        /// Shared by every method; SaveChanges commits all pending changes this context tracks,
        /// including ones not made by the calling method.
        /// </summary>
        private WriteSysEntities DBContext;
        public StuExerRelativePronounDao()
        {
            try
            {
                // An exception here is discarded, leaving DBContext null.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        //为方便测试而使用
        public StuExerRelativePronounDao(WriteSysEntities mDBContext)
        {
            // Takes an externally created context, for example in tests.
            this.DBContext = mDBContext;
        }

        public bool InsertStuExerRelativePronoun(StuExerRelativePronoun m_StuExerRelativePronoun)
        {
            try
            {
                // AddObject only marks the entity as added; SaveChanges writes it and returns the
                // number of entries written.
                this.DBContext.StuExerRelativePronoun.AddObject(m_StuExerRelativePronoun);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "InsertStuExerRelativePronoun", className);
                throw exception;
            }
        }
        /*修改指定关系代词从句*/
        public bool UpdateStuExerRelativePronoun(StuExerRelativePronoun m_StuExerRelativePronoun)
        {
            try
            {
                // First throws when the id does not exist, so a missing row ends up logged and
                // rethrown, not reported as false.
                StuExerRelativePronoun m_InsertStuExerRelativePronoun =
                   (from p in this.DBContext.StuExerRelativePronoun where p.StuExerRelativePronounId == m_StuExerRelativePronoun.StuExerRelativePronounId select p).First();
                // Only StuExerId and RelativePronounContent are copied onto the tracked row.
                m_InsertStuExerRelativePronoun.StuExerId = m_StuExerRelativePronoun.StuExerId;
                m_InsertStuExerRelativePronoun.RelativePronounContent = m_StuExerRelativePronoun.RelativePronounContent;
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "UpdateStuExerRelativePronoun", className);
                throw exception;
            }
         
        }
        public bool DeleteStuExerRelativePronoun(int m_StuExerRelativePronounId)
        {
            try
            {
                StuExerRelativePronoun m_StuExerRelativePronoun = 
                    (from p in this.DBContext.StuExerRelativePronoun where p.StuExerRelativePronounId == m_StuExerRelativePronounId select p).First();
                // DeleteObject needs the tracked instance, hence the load by id first.
                this.DBContext.DeleteObject(m_StuExerRelativePronoun);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteStuExerRelativePronoun", className);
                throw exception;
            }
        }
        /*获得该学生练习的所有关系代词从句*/
        public IQueryable<StuExerRelativePronoun> GetAllStuExerRelativePronounById(int m_StuExerId)
        {
            try
            {
                // Deferred query: it executes when the caller enumerates it, after this method's
                // try block, and needs this context to still be usable then.
                IQueryable<StuExerRelativePronoun> m_StuExerRelativePronoun =
                    from m in this.DBContext.StuExerRelativePronoun where m.StuExerId == m_StuExerId select m;
                return m_StuExerRelativePronoun;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetAllStuExerRelativePronoun", className);
                throw exception;
            }
        }
        /*获得该学生练习的指定的关系代词从句*/
        public StuExerRelativePronoun GetStuExerRelativePronounById(int m_StuExerId)
        {
            try
            {
                // Filters on StuExerId rather than the row id and returns the first match without
                // ordering; no match throws from First.
                IQueryable<StuExerRelativePronoun> m =
                    from m1 in this.DBContext.StuExerRelativePronoun where m1.StuExerId == m_StuExerId select m1;
                StuExerRelativePronoun m_StuExerRelativePronoun = m.First();
                return m_StuExerRelativePronoun;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetStuExerRelativePronounById", className);
                throw exception;
            }
        }
        /*获得关系代词从句的复句数目*/
        public int GetRelativeCount(int StuExerId)
        {
            try
            {
                // Runs as a single database count of rows for this student exercise, so it returns
                // 0 when there are none; errors are rethrown, not turned into 0.
                int count = (from m in this.DBContext.StuExerRelativePronoun where m.StuExerId == StuExerId select m).Count();

                return count;

            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetRelativeCount", className);
                throw exception;
            }
        }
        /*删除教师练习里面的关系代词从句*/
        public bool DeleteStuExerRelativePronoun_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches through StuExer.TeachExerID, loading every row of every student exercise
                // belonging to the teacher exercise before marking them deleted.
                List<StuExerRelativePronoun> m_StuExerRelativePronoun = (from p in this.DBContext.StuExerRelativePronoun where p.StuExer.TeachExerID==m_TeachExerId select p).ToList();

                foreach (StuExerRelativePronoun item in m_StuExerRelativePronoun)
                {
                    this.DBContext.StuExerRelativePronoun.DeleteObject(item);
                }
                // All deletions are saved together; with no matching rows nothing is written and
                // the result is false.
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteStuExerRelativePronoun_TeachExerId", className);
                throw exception;
            }
        }
    }
}
