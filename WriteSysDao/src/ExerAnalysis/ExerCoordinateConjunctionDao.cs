/*
 * Provides create, update, delete and read access to StuExerCoorConjunction rows through one
 * Entity Framework context held in DBContext, which every method shares. Each write changes
 * tracked objects, calls SaveChanges once, and returns true only when it reports at least one
 * written entry. Failures are logged with the method name and this class name, then rethrown. The
 * count method is the exception: it parses a number from each row's content and returns 0 on any
 * failure. Reads by student exercise either return a deferred query or its first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.ExerAnalysis
{
    public class ExerCoordinateConjunctionDao
    {
        private const string className = "ExerCoordinateConjunctionDao";
        /// <summary>
        /// Shared by every method, so SaveChanges in any of them also commits whatever other
        /// pending changes this context tracks.
        /// </summary>
        private WriteSysEntities DBContext;
        public ExerCoordinateConjunctionDao()
        {
            // Any exception from GetDBContext is discarded here, which leaves DBContext null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        //为方便测试而使用
        public ExerCoordinateConjunctionDao(WriteSysEntities mDBContext)
        {
            // Lets a caller supply the context, for example in tests, instead of taking one from
            // DBContextManager.
            this.DBContext = mDBContext;
        }

        public bool InsertCoordinateConjunction(StuExerCoorConjunction m_CoorConjunction)
        {
            try
            {
                // AddObject only marks the entity as added; nothing reaches the database until
                // SaveChanges, whose return value is the number of entries written.
                this.DBContext.StuExerCoorConjunction.AddObject(m_CoorConjunction);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "InsertCoordinateConjunction", className);
                throw exception;
            }
        }
        /*修改指定并列从句*/
        public bool UpdateCoordinateConjunction(StuExerCoorConjunction m_CoorConjunction)
        {
            try
            {
                // First throws when no row has this id; that exception is logged and rethrown
                // rather than turned into false.
                StuExerCoorConjunction m_CoordinateConjunction =
                   (from p in this.DBContext.StuExerCoorConjunction where p.StuExerCoorConjunctionId == m_CoorConjunction.StuExerCoorConjunctionId select p).First();
                // Only StuExerId and CoorConjunctionContent are copied; other fields of the passed
                // entity are ignored.
                m_CoordinateConjunction.StuExerId = m_CoorConjunction.StuExerId;
                m_CoordinateConjunction.CoorConjunctionContent = m_CoorConjunction.CoorConjunctionContent;
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "UpdateCoordinateConjunction", className);
                throw exception;
            }

        }
        public bool DeleteCoordinateConjunction(int m_CoorConjunctionId)
        {
            try
            {
                StuExerCoorConjunction m_CoorConjunction =
                    (from p in this.DBContext.StuExerCoorConjunction where p.StuExerCoorConjunctionId == m_CoorConjunctionId select p).First();
                // The row is loaded first because DeleteObject acts on an object tracked by this
                // context.
                this.DBContext.DeleteObject(m_CoorConjunction);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteCoordinateConjunction", className);
                throw exception;
            }
        }
        /*获得该学生练习的所有并列从句*/
        public IQueryable<StuExerCoorConjunction> GetAllStuExerCoorConjunctionById(int m_StuExerId)
        {
            try
            {
                // The query is deferred: it runs when the caller enumerates it, after this try
                // block has exited, so database errors at that point are not logged here.
                IQueryable<StuExerCoorConjunction> m_StuExerCoorConjunction =
                    from m in this.DBContext.StuExerCoorConjunction where m.StuExerId == m_StuExerId select m;
                return m_StuExerCoorConjunction;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetAllStuExerCoorConjunctionById", className);
                throw exception;
            }
        }
        /*获得指定的并列从句*/
        public StuExerCoorConjunction GetStuExerCoorConjunctionById(int m_StuExerId)
        {
            try
            {
                // Filters by student exercise id, not by row id, and takes the first match with no
                // ordering, so with several rows the one returned is not fixed; no match makes
                // First throw.
                IQueryable<StuExerCoorConjunction> m =
                    from m1 in this.DBContext.StuExerCoorConjunction where m1.StuExerId == m_StuExerId select m1;
                StuExerCoorConjunction m_CoorConjunction = m.First();
                return m_CoorConjunction;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "GetStuExerCoorConjunctionById", className);
                throw exception;
            }
        }
        /*获得并列从句的复句数目*/
        public int GetCoorConjunctionCount(int StuExerId)
        {
            // Each row's trimmed content is split on '-' and the part before the first dash is
            // parsed as an integer and summed; for contents "2-a" and " 3-b " the result is 2 + 3
            // = 5.
            try
            {
                List<String> list = new List<String>();
                int count = 0;
                IQueryable<StuExerCoorConjunction> list1 =
                 from m in this.DBContext.StuExerCoorConjunction where m.StuExerId == StuExerId select m;
                if (list1.Count() > 0)
                {
                    foreach (var l in list1)
                    {
                        list.Add(l.CoorConjunctionContent.Trim());
                    }
                }
                foreach (String s in list)
                {
                    String[] ss = s.Split('-');
                    count += Convert.ToInt32(ss[0]);
                }
                return count;
            }
            catch (Exception)
            {
                // Any failure, such as content without a leading number or a null content, returns
                // 0 and discards the partial sum.
                return 0;
            }
        }
        /*删除教师练习里面的并列从句*/
        public bool DeleteCoordinateConjunction_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches through the StuExer navigation property, so every row of every student
                // exercise under this teacher exercise is loaded before any is marked deleted.
                List<StuExerCoorConjunction> m_StuExerCoorConjunction = (from p in this.DBContext.StuExerCoorConjunction where p.StuExer.TeachExerID == m_TeachExerId select p).ToList();

                foreach (StuExerCoorConjunction item in m_StuExerCoorConjunction)
                {
                    this.DBContext.StuExerCoorConjunction.DeleteObject(item);
                }
                // One SaveChanges removes all marked rows together; when nothing matched it writes
                // nothing and the method returns false.
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                return false;
            }
            catch (Exception exception)
            {
                WriteSysLog.PrintLog(exception.Message, "DeleteCoordinateConjunction_TeachExerId", className);
                throw exception;
            }
        }
    }
}
