/*
 * Provides insert, update, delete and lookup operations on SelfExerContent rows through an Entity
 * Framework object context held in one field. Each write stages its change on that context and
 * calls SaveChanges, reporting success as at least one affected entry. Each read returns either a
 * single entity or a deferred IQueryable over the same context. Every method logs the exception
 * message with its own name and the class name, then rethrows, so callers still see failures.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    public class SelfExerContentDao
    {
        private const string className = "SelfExerContentDao";
        /// <summary>
        /// Shared by every method; changes staged here are saved together, and the context must
        /// outlive any IQueryable returned by the read methods.
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数时初始化上下文
        /// </summary>
        public SelfExerContentDao()
        {
            try
            {
                // If this throws, the exception is discarded and DBContext stays null, so each
                // later call fails inside its try block and is logged and rethrown.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Lets callers share one context across several DAOs, so changes they stage go out
        /// together in one SaveChanges.
        /// </summary>
        public SelfExerContentDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertSelfExerContent(SelfExerContent m_SelfExerContent)
        {
            try
            {
                DBContext.AddToSelfExerContent(m_SelfExerContent);
                // SaveChanges counts every pending change on the context, not only this insert, so
                // with a shared context other staged changes also count toward the result.
                int reInt = DBContext.SaveChanges();
                if (reInt >= 1)
                    return true;
                else
                    return false;

            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "InsertSelfExerContent", className);
                throw e;
            }
        }

        public bool UpdateSelfExerContent(SelfExerContent m_SelfExerContent)
        {

            try
            {
                // First throws InvalidOperationException when no row has this ID, which reaches
                // the catch block; the loaded entity is tracked, so the assignments below become
                // the update.
                SelfExerContent m_SelfExerContentT = DBContext.SelfExerContent.First(p => p.SelfExerContentID == m_SelfExerContent.SelfExerContentID);
                m_SelfExerContentT.SelfExerID = m_SelfExerContent.SelfExerID;
                m_SelfExerContentT.WriteContent = m_SelfExerContent.WriteContent;
                m_SelfExerContentT.MachineScore = m_SelfExerContent.MachineScore;
                m_SelfExerContentT.MachineComment = m_SelfExerContent.MachineComment;
                m_SelfExerContentT.EditTime = m_SelfExerContent.EditTime;
                m_SelfExerContentT.ExerState = m_SelfExerContent.ExerState;
                m_SelfExerContentT.EditCount = m_SelfExerContent.EditCount;
                m_SelfExerContentT.CommentText = m_SelfExerContent.CommentText;
                m_SelfExerContentT.CommentState = m_SelfExerContent.CommentState;
                m_SelfExerContentT.HandWriteText = m_SelfExerContent.HandWriteText;
                m_SelfExerContentT.SelfExerTitle = m_SelfExerContent.SelfExerTitle;
                // SelfExerContentID itself is never copied; a zero result gives false rather than
                // an exception.
                int reInt = DBContext.SaveChanges();
                if (reInt >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "UpdateSelfExerContent", className);
                throw e;
            }
        }

        public bool DeleteSelfExerContent(int m_SelfExerContentId)
        {
            try
            {
                // The row is loaded first because DeleteObject needs a tracked entity; an unknown
                // ID throws from First before anything is deleted.
                SelfExerContent m_SelfExerContent = DBContext.SelfExerContent.First(p => p.SelfExerContentID == m_SelfExerContentId);
                DBContext.DeleteObject(m_SelfExerContent);
                int reInt = DBContext.SaveChanges();
                if (reInt >= 1)
                    return true;
                else
                    return false;
                
            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "DeleteSelfExerContent", className);
                throw e;
            }
        }

        public bool DeleteSelfExerContentBySelfExerId(int m_SelfExerId)
        {
            try
            {
                // Only the first row whose SelfExerID matches is removed; any further rows with
                // the same SelfExerID remain.
                SelfExerContent m_SelfExerContent = DBContext.SelfExerContent.First(p => p.SelfExerID == m_SelfExerId);
                DBContext.DeleteObject(m_SelfExerContent);
                int reInt = DBContext.SaveChanges();
                if (reInt >= 1)
                    return true;
                else
                    return false;

            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "DeleteSelfExerContentBySelfExerId", className);
                throw e;
            }
        }

        public SelfExerContent GetSelfExerContentById(int m_SelfExerContentId)
        {
            try
            {
                var query = from m in DBContext.SelfExerContent
                        where m.SelfExerContentID == m_SelfExerContentId
                        select m;
                // First throws rather than returning null when the ID is unknown, so callers get
                // an exception, not a null entity.
                SelfExerContent m_SelfExerContent = query.First();
                return m_SelfExerContent;
            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "GetSelfExerContentById", className);
                throw e;
            }
        }

        public IQueryable<SelfExerContent> GetAllSelfExerContent()
        {
            try
            {
                // Building the query does not run it; it executes when the caller enumerates it,
                // so database errors then surface outside this try block and are not logged here.
                var query = from m in DBContext.SelfExerContent
                        select m;
                return query;
            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExerContent", className);
                throw e;
            }
        }


        public IQueryable<SelfExerContent> GetAllSelfExerContentByUserId(int UserId)
        {
            try
            {
                // Filters through the SelfExer navigation property, so a row matches when its
                // parent SelfExer belongs to the given user.
                var query = from m in DBContext.SelfExerContent
                        where m.SelfExer.SysUserID == UserId
                        select m;
                return query;
            }
            catch (Exception e)
            {
                //向日志文件中写入异常记录
                WriteSysLog.PrintLog(e.Message, "GetAllSelfExerContentByUserId", className);
                throw e;
            }
        }

    }
}
