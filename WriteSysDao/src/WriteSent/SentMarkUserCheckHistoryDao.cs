/*
 * Reads and writes SentMarkUserCheckHistory rows keyed by SentMarkHistoryId through a
 * WriteSysEntities data context, which is either taken from DBContextManager or passed in by the
 * caller. Each write commits at once with SaveChanges and reports success when at least one entry
 * was written. Lookups by id use First, so an unknown id throws. Errors are logged with
 * WriteSysLog and rethrown, except in the bulk delete, which logs them and returns false. The bulk
 * delete finds records through their exercise chain and removes them one by one with the
 * single-record delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteSent
{
    public class SentMarkUserCheckHistoryDao
    {
        private const string className = "SentMarkUserCheckHistoryDao";

        /// <summary>
        /// Used by every method. If GetDBContext throws in the parameterless constructor, the
        /// exception is discarded and this stays null.
        /// </summary>
        private WriteSysEntities DBContext = null;
        public SentMarkUserCheckHistoryDao()
        {
            try
            {
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Adopts the caller's context, so changes the caller has pending in it are committed by
        /// the SaveChanges calls made here.
        /// </summary>
        public SentMarkUserCheckHistoryDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 增加教师用户批改本地记录到数据库
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistory"></param>
        /// <returns></returns>
        public bool InsertSentMarkUserCheckHistory(SentMarkUserCheckHistory m_SentMarkUserCheckHistory)
        {
            try
            {
                this.DBContext.AddToSentMarkUserCheckHistory(m_SentMarkUserCheckHistory);
                // SaveChanges returns how many state entries were written. A single new row gives
                // 1, so the method returns true.
                int TempVersion = this.DBContext.SaveChanges();
                if (TempVersion >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentMarkUserCheckHistory", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改教师用户批改本地记录到数据库
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistory"></param>
        /// <returns></returns>
        public bool UpdateSentMarkUserCheckHistory(SentMarkUserCheckHistory m_SentMarkUserCheckHistory)
        {
            try
            {
                // First throws when no row has this id, so an unknown id is logged and rethrown
                // rather than returning false. Only the four fields below are copied; the key
                // stays as it is.
                var find = this.DBContext.SentMarkUserCheckHistory.First(p => p.SentMarkHistoryId == m_SentMarkUserCheckHistory.SentMarkHistoryId);
                find.StuHistoryExerId = m_SentMarkUserCheckHistory.StuHistoryExerId;
                find.SentSplitId = m_SentMarkUserCheckHistory.SentSplitId;
                find.UserCheckTypeId = m_SentMarkUserCheckHistory.UserCheckTypeId;
                find.CheckContent = m_SentMarkUserCheckHistory.CheckContent;

                int TempVersion = this.DBContext.SaveChanges();
                if (TempVersion >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentMarkUserCheckHistory", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据SentMarkHistoryId删除教师用户批改本地记录到数据库
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistoryId"></param>
        /// <returns></returns>
        public bool DeleteSentMarkUserCheckHistory(int m_SentMarkUserCheckHistoryId)
        {
            try
            {
                var find = this.DBContext.SentMarkUserCheckHistory.First(p => p.SentMarkHistoryId == m_SentMarkUserCheckHistoryId);
                // DeleteObject only marks the tracked entity as deleted. The row is removed from
                // the database when SaveChanges runs.
                this.DBContext.DeleteObject(find);
                int TempVersion = this.DBContext.SaveChanges();
                if (TempVersion >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentMarkUserCheckHistory", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据SentMarkHistoryId获取用户的SentMarkUserCheckHistory对象
        /// </summary>
        /// <param name="m_SentMarkUserCheckHistoryId"></param>
        /// <returns></returns>
        public SentMarkUserCheckHistory GetSentMarkUserCheckHistoryById(int m_SentMarkUserCheckHistoryId)
        {
            try
            {
                var var = from m in this.DBContext.SentMarkUserCheckHistory where m.SentMarkHistoryId == m_SentMarkUserCheckHistoryId select m;
                // First throws on an empty result, so a missing id becomes a logged, rethrown
                // exception instead of a null return.
                return var.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentMarkUserCheckHistoryById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有的SentMarkUserCheckHistory
        /// </summary>
        /// <returns></returns>
        public IQueryable<SentMarkUserCheckHistory> GetAllSentMarkUserCheckHistory()
        {
            try
            {
                // Returns a deferred query, so this try covers only building it. Database errors
                // appear when the caller enumerates the result and are not logged here.
                return from m in this.DBContext.SentMarkUserCheckHistory
                       select m;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentMarkUserCheckHistory", className);
                throw e;
            }
        }

        /// <summary>
        /// 根据TeachExerID删除所有的SentMarkUserCheckHistory记录
        /// </summary>
        /// <param name="m_TeachExerID"></param>
        /// <returns></returns>
        public bool DeleteAllSentMarkUserCheckHistoryByTeachExerID(int m_TeachExerID)
        {
            try
            {
                // Matches records through the StuHistoryExer and StuExer navigations. ToList loads
                // them all before any deletion starts. With no matches, the loop is skipped and
                // true is returned.
                List<SentMarkUserCheckHistory> var = (from m in this.DBContext.SentMarkUserCheckHistory where m.StuHistoryExer.StuExer.TeachExerID == m_TeachExerID select m).ToList();
                bool deleteFlag = true;
                foreach (SentMarkUserCheckHistory mm in var)
                {
                    // Each call saves on its own, so the deletes are not atomic. For example, with
                    // three matches where the second throws, the first stays deleted, the error is
                    // logged twice, and false is returned.
                    deleteFlag = DeleteSentMarkUserCheckHistory(mm.SentMarkHistoryId);
                    if (!deleteFlag)
                        break;
                }
                return deleteFlag;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteAllSentMarkUserCheckHistoryByTeachExerID", className);
                return false;
            }
        }
    }
}
