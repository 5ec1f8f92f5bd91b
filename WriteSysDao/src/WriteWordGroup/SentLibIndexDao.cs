/*
 * Adds StuExerSentIndex rows and removes every index row belonging to a given StuExerSentId, using
 * a context supplied by the caller. Each change is committed with SaveChanges, and failures are
 * logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace WriteSysDao.WriteWordGroup
{
    public class SentLibIndexDao
    {
        const string className = "StuExerSentDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// This is the only constructor, so the caller must supply the context.
        /// </summary>
        public SentLibIndexDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public bool InsertStuExerSentIndex(StuExerSentIndex m_StuExerSentIndex)
        {
            try
            {
                this.DBContext.AddToStuExerSentIndex(m_StuExerSentIndex);
                int res = this.DBContext.SaveChanges();
                if (res < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSentIndex", className);
                throw ex;
            }
        }

        public bool DeleteStuExerSentIndex(int StuExerSentId)
        {
            try
            {
                // ToList loads all matches before deleting, so the loop does not enumerate the
                // query while marking objects deleted.
                List<StuExerSentIndex> m_StuExerSentIndexList = this.DBContext.StuExerSentIndex.Where(p => p.StuExerSentId == StuExerSentId).ToList();
                foreach (StuExerSentIndex m_StuExerSentIndex in m_StuExerSentIndexList)
                {
                    this.DBContext.DeleteObject(m_StuExerSentIndex);
                }
                // All matching rows are deleted in one save. The method returns true even when
                // none matched, because the count is not checked.
                int res = this.DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentIndex", className);
                throw ex;
            }
        }
    }
}
