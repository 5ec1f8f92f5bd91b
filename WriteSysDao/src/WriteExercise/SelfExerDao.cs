/*
 * Reads and writes creative-exercise (SelfExer) rows through one Entity Framework context held by
 * each instance. The insert, update and delete methods stage changes on that context and commit
 * them with SaveChanges, reporting success when at least one row was affected. The query methods
 * return deferred IQueryable results built on the same context. Errors are logged through
 * WriteSysLog with the method and class name and then rethrown, except in the delete-by-student
 * method, which returns false instead.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Data.Linq;
using System.Linq.Expressions;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteExercise
{
    public class SelfExerDao
    {
        /// <summary>
        /// Class name passed to WriteSysLog so log entries show where an error came from.
        /// </summary>
        private const string className = "SelfExerDao"; 
        /// <summary>
        /// Shared by every method; changes staged by one call stay pending on this context until
        /// some SaveChanges commits them.
        /// </summary>
        private WriteSysEntities DBContext;
        public SelfExerDao()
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
        /// Lets a caller pass its own context, so entities it already loaded and edited can be
        /// saved through UpdateSelfExer.
        /// </summary>
        public SelfExerDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        ///  插入创作练习
        /// </summary>
        /// <param name="m_SelfExer"></param>
        /// <returns></returns>
        public bool InsertSelfExer(SelfExer m_SelfExer)
        {
            try
            {
                DBContext.AddToSelfExer(m_SelfExer);
                // SaveChanges returns the number of rows written; adding one exercise normally
                // gives 1, so the method returns true.
                int modifycount = DBContext.SaveChanges();
                if (modifycount < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSelfExer", className);
                throw e;
            }
        }
        /// <summary>
        /// 修改创作练习
        /// </summary>
        /// <param name="m_SelfExer"></param>
        /// <returns></returns>
        public bool UpdateSelfExer(SelfExer m_SelfExer)
        {
            try
            {
                // Only commits whatever the context is already tracking, so the exercise must have
                // been loaded and changed through this same context before the call.
                int modifycount = DBContext.SaveChanges();
                if (modifycount < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSelfExer", className);
                throw e;
            }
        }
        /// <summary>
        /// 根据ID,删除创作练习
        /// </summary>
        /// <returns></returns>
        public bool DeleteSelfExer(int m_SelfExerId)
        {
            try
            {
                // First throws when no row has this ID, so a missing exercise is logged and
                // rethrown rather than returning false.
                SelfExer D_SelfExer = DBContext.SelfExer.First(p => p.SelfExerID == m_SelfExerId);
                DBContext.DeleteObject(D_SelfExer);
                int modifycount = DBContext.SaveChanges();
                if (modifycount < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSelfExer", className);
                throw e;
            }
        }

        /// <summary>
        ///根据学生ID,删除创作练习
        /// </summary>
        /// <param name="m_StuId"></param>
        /// <returns></returns>
        public bool DelSelfExerByStuId(int m_StuId)
        {
            try
            {
                IQueryable<SelfExer> m_SelfExer = DBContext.SelfExer.Where(p => p.SysUserID == m_StuId);
                // A student with no exercises counts as success; going on would reach SaveChanges
                // with nothing staged, get 0 and report false.
                if (m_SelfExer.Count() == 0)
                {
                    return true;
                }
                // Each exercise's dependent rows (categories, sections, themes, and content with
                // its history and sections) are marked for deletion before the exercise itself.
                foreach (SelfExer se in m_SelfExer)
                {
                    IQueryable<SelfExerCategory> m_SelfExerCategory = DBContext.SelfExerCategory.Where(c => c.SelfExerId == se.SelfExerID);
                    foreach (SelfExerCategory m_seCategory in m_SelfExerCategory)
                    {
                        DBContext.DeleteObject(m_seCategory);
                    }
                    IQueryable<SelfExerSection> m_StuSelfExerSection = DBContext.SelfExerSection.Where(c => c.StuSelfExerId == se.SelfExerID);
                    foreach (SelfExerSection m_seSection in m_StuSelfExerSection)
                    {
                        DBContext.DeleteObject(m_seSection);
                    }
                    IQueryable<SelfExerTheme> m_SelfExerTheme = DBContext.SelfExerTheme.Where(c => c.SelfExerId == se.SelfExerID);
                    foreach (SelfExerTheme m_seTheme in m_SelfExerTheme)
                    {
                        DBContext.DeleteObject(m_seTheme);
                    }
                    IQueryable<SelfExerContent> m_SelfExerContent = DBContext.SelfExerContent.Where(c => c.SelfExerID == se.SelfExerID);
                    foreach (SelfExerContent con in m_SelfExerContent)
                    {
                        // History and section rows of a content item are removed before the
                        // content row that they point to.
                        IQueryable<SelfExerContentHistory> m_SelfExerContentHistory = DBContext.SelfExerContentHistory.Where(c => c.SelfExerContentID == con.SelfExerContentID);
                        foreach (SelfExerContentHistory m_SelfExerContentHis in m_SelfExerContentHistory)
                        {
                            DBContext.DeleteObject(m_SelfExerContentHis);
                        }
                        IQueryable<SelfExerContentSection> m_SelfExerContentSection = DBContext.SelfExerContentSection.Where(c => c.SelfExerContentId == con.SelfExerContentID);
                        foreach (SelfExerContentSection m_SelfExerContentSec in m_SelfExerContentSection)
                        {
                            DBContext.DeleteObject(m_SelfExerContentSec);
                        }
                        DBContext.DeleteObject(con);
                    }
                    DBContext.DeleteObject(se);
                }
                // All deletions for all of the student's exercises are committed together in this
                // one SaveChanges call. For example, one exercise with one category and one
                // content row that has two history rows gives a count of 5.
                int modifycount = DBContext.SaveChanges();
                if (modifycount < 1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DelSelfExerByStuId", className);
                // Unlike the other methods, a failure here is logged and reported as false instead
                // of being rethrown.
                return false;
            }
        }
        /// <summary>
        /// 获取创作练习
        /// </summary>
        /// <returns></returns>
        public SelfExer GetSelfExerById(int m_SelfExerId)
        {
            try
            {
                IQueryable<SelfExer> m_SelfExer = (from m in DBContext.SelfExer where m.SelfExerID == m_SelfExerId select m);
                // Runs the query at once and throws if the ID is absent.
                return m_SelfExer.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSelfExerById", className);
                throw e;
            }
        }
        public IQueryable<SelfExer> GetAllSelfExer()
        {
            try
            {
                // The query is not run here, so database errors surface when the caller enumerates
                // it, outside this try block.
                IQueryable<SelfExer> m_SelfExer = (from m in DBContext.SelfExer select m);
                return m_SelfExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExer", className);
                throw e;
            }
        }
        public IQueryable<SelfExer> GetAllSelfExer(int sysuserid)
        {
            try
            {
                // Keeps only the user's exercises that have no SelfExerContent rows yet.
                IQueryable<SelfExer> m_SelfExer = (from m in DBContext.SelfExer where m.SysUserID == sysuserid && !m.SelfExerContent.Any(p=>p.SelfExerID==m.SelfExerID) select m);
                return m_SelfExer;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExerByUserid", className);
                throw e;
            }
        }
    }
}
