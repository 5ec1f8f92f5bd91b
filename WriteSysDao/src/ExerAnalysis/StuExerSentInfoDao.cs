/*
 * Stores and queries StuExerSentInfo rows, each tied to a StuExer by StuExerId, through one Entity
 * Framework object context. Every method logs any exception under its own name and rethrows it.
 * Inserts, updates and deletes each end in a single SaveChanges and return true only when it
 * reports at least one written entry. Lookups by StuExerId come back as a deferred query, a first
 * row or a server-side count. The bulk delete reaches rows through the StuExer navigation to
 * TeachExerID.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;


namespace WriteSysDao.ExerAnalysis
{
    public class StuExerSentInfoDao
    {
        private const string className = "StuExerSentInfoDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// Gets the context from DBContextManager. If that throws, the exception is dropped and
        /// DBContext stays null, so each method's first use of it fails and is logged there.
        /// </summary>
        public StuExerSentInfoDao()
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
        /// Lets one context be passed to several DAOs so that they track the same entities.
        /// </summary>
        public StuExerSentInfoDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public bool InsertStuExerSentInfo(StuExerSentInfo m_StuExerSentInfo)
        {
            try
            {
                DBContext.AddToStuExerSentInfo(m_StuExerSentInfo);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSentInfo", className);
                throw ex;
            }
        }

        /// <summary>
        /// Copies both StuExerId and SentInfoContent onto the tracked row found by
        /// StuExerSentInfoId, so an update can also move a row to a different StuExer.
        /// </summary>
        public bool UpdateStuExerSentInfo(StuExerSentInfo m_StuExerSentInfo)
        {
            try
            {
                var stuExerSentInfo = DBContext.StuExerSentInfo.First(p => p.StuExerSentInfoId == m_StuExerSentInfo.StuExerSentInfoId);
                stuExerSentInfo.StuExerId = m_StuExerSentInfo.StuExerId;
                stuExerSentInfo.SentInfoContent = m_StuExerSentInfo.SentInfoContent;
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerSentInfo", className);
                throw ex;
            }
        }

        public bool DeleteStuExerSentInfo(int m_StuExerSentInfoId)
        {
            try
            {
                var stuExerSentInfo = DBContext.StuExerSentInfo.First(p => p.StuExerSentInfoId == m_StuExerSentInfoId);
                DBContext.DeleteObject(stuExerSentInfo);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentInfo", className);
                throw ex;
            }
        }

        /// <summary>
        /// Returns a deferred query, so it runs only when the caller enumerates it.
        /// </summary>
        public IQueryable<StuExerSentInfo> GetAllStuExerSentInfoById(int m_StuExerId)
        {
            try
            {
                var list = from m in DBContext.StuExerSentInfo
                           where m.StuExerId == m_StuExerId
                           select m;
                return list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSentInfo", className);
                throw ex;
            }
        }

        /// <summary>
        /// Matches on StuExerId, not on StuExerSentInfoId, and returns the first matching row. When
        /// nothing matches, First throws, and the exception is logged and rethrown.
        /// </summary>
        public  StuExerSentInfo GetStuExerSentInfoById(int m_StuExerId)
        {
            try
            {
                var list = from m in DBContext.StuExerSentInfo
                           where m.StuExerId == m_StuExerId
                           select m;
                StuExerSentInfo m_stuexersentinfo = list.First();

                return m_stuexersentinfo;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentInfoById", className);
                throw ex;
            }
        }

        /// <summary>
        /// Count is translated into the SQL, so no rows are loaded, and a StuExerId with no rows
        /// gives 0.
        /// </summary>
        public int GetSignIndexCount(int StuExerId)
        {
            try
            {
                var count = (from m in DBContext.StuExerSentInfo
                              where m.StuExerId == StuExerId
                              select m).Count();

                return count;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSignIndexCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// Chooses rows through the StuExer navigation property, that is by their exercise's
        /// TeachExerID. This removes the sentence info of every student exercise under one teacher
        /// exercise.
        /// </summary>
        public bool DeleteStuExerSentInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // ToList loads every matching row into the context before each one is marked for
                // deletion.
                var mStuExerSentInfoList = DBContext.StuExerSentInfo.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();
                foreach (var stuExerSentInfo in mStuExerSentInfoList)
                {
                    DBContext.DeleteObject(stuExerSentInfo);
                }
                // One SaveChanges writes all the deletions together. With three matching rows it
                // returns 3 and the method returns true; with none it returns 0 and the method
                // returns false.
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentInfo_TeachExerId", className);
                throw ex;
            }
        }
    }
}
