/*
 * Provides insert, update, delete and lookup operations for SelfExerSection rows through one
 * Entity Framework object context held in DBContext. Each write ends in SaveChanges and reports
 * true only when at least one entry was written. Every method logs the exception message with its
 * own name and this class name before rethrowing. Methods returning IQueryable are deferred, so
 * their queries run only when the caller enumerates them.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects.DataClasses;
namespace WriteSysDao.WriteExercise
{
    public class SelfExerSectionDao
    {
        const string className = "SelfExerSectionDao";
        /// <summary>
        /// Context that every method reads and writes; entities fetched through it stay tracked,
        /// which is what lets later saves see edits made to them.
        /// </summary>
        private WriteSysEntities DBContext;

        public SelfExerSectionDao()
        {
            // If fetching the context from DBContextManager throws, the exception is discarded and
            // DBContext stays null.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the caller's context, so entities it already tracks can be changed and saved
        /// through this object.
        /// </summary>
        public SelfExerSectionDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 新增一条信息
        /// </summary>
        /// <param name="m_SelfExerSection">实体</param>
        /// <returns></returns>
        public bool InsertSelfExerSection(SelfExerSection m_SelfExerSection)
        {
            try
            {
                DBContext.AddToSelfExerSection(m_SelfExerSection);
                // SaveChanges returns the number of entries written; one new row gives 1, so the
                // method returns true.
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerSection", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_SelfExerSection">实体</param>
        /// <returns></returns>
        public bool UpdateSelfExerSection(SelfExerSection m_SelfExerSection)
        {
            try
            {
                // Saves whatever edits the context is currently tracking, so changes count only if
                // they were made to a SelfExerSection loaded through this same context.
                int res = this.DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerSection", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id删除
        /// </summary>
        /// <param name="m_SelfExerSectionId">SectionId</param>
        /// <returns></returns>
        public bool DeleteSelfExerSection(int m_SelfExerSectionId)
        {
            try
            {
                // First throws InvalidOperationException when no section has this id; that is
                // logged and rethrown like any other failure.
                SelfExerSection Result = this.DBContext.SelfExerSection.First(p => p.SectionId == m_SelfExerSectionId);
                this.DBContext.DeleteObject(Result);
                int res = DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerSection", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id获取
        /// </summary>
        /// <param name="m_SelfExerSectionId">SectionId</param>
        /// <returns></returns>
        public SelfExerSection GetSelfExerSectionById(int m_SelfExerSectionId)
        {
            try
            {
                IQueryable<SelfExerSection> iResult = from m in DBContext.SelfExerSection
                                               where m.SectionId == m_SelfExerSectionId
                                               select m;
                // An unknown id makes First throw rather than return null.
                SelfExerSection doResult = iResult.First();
                return doResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerSectionById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<SelfExerSection> GetAllSelfExerSection()
        {
            try
            {
                // The query is only built here. It runs against the database when enumerated, so
                // database errors surface at the caller, outside this catch.
                IQueryable<SelfExerSection> iResult = (from m in DBContext.SelfExerSection
                                              select m);
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerSection", className);
                throw ex;
            }
        }


        public IQueryable<SelfExerSection> GetAllSelfExerSectionByExerId(int ExerId)
        {
            try
            {
                // ExerId 3 yields every section whose StuSelfExerId is 3, or an empty sequence if
                // there are none.
                IQueryable<SelfExerSection> iResult = from m in DBContext.SelfExerSection
                                                      where m.StuSelfExerId == ExerId
                                                      select m;
                return iResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerSectionByExerId", className);
                throw ex;
            }
        }
    }
}
