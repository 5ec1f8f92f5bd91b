/*
 * Handles SentMarkUserCheck records through SentMarkUserCheckDao. It offers single-record insert,
 * update, delete and lookup, a full listing, a listing filtered on StuExerID, and bulk deletes
 * keyed by teacher exercise ID or student exercise ID. Each method builds a fresh DAO over the
 * shared DBContext and turns any exception into a logged message and a false or null result. Only
 * GetAllSentMarkUserCheckByStuExerId adds logic of its own, narrowing the DAO's full listing with
 * a LINQ filter.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteSent;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteSent
{
    /// <summary>
    /// 作文词句批改人员与作文对应业务处理类
    /// </summary>
    public class SentMarkUserCheckBll
    {

        /// <summary>
        /// Class label sent to WriteSysLog.PrintLog along with each failing method's name.
        /// </summary>
        private const string className = "SentMarkUserCheckBll";

        /// <summary>
        /// Not initialised inline, so it stays null if the default constructor's lookup throws.
        /// </summary>
        private WriteSysEntities DBContext;

        public SentMarkUserCheckBll()
        {
            // The exception is discarded and construction still succeeds. Later DAOs then get a
            // null context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the supplied context unchanged. Business objects built from one context share it
        /// through their DAOs.
        /// </summary>
        public SentMarkUserCheckBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入作文词句批阅人员信息
        /// </summary>
        /// <param name="m_SentMarkUserCheck">作文批改人员与作业的对应记录</param>
        /// <returns>操作是否成功的标志</returns>
        public bool InsertSentMarkUserCheck(SentMarkUserCheck m_SentMarkUserCheck)
        {
            
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Inserts one record. false covers both a caught exception and a false result from
                // the DAO.
                bool bRet = mSentMarkUserCheckDao.InsertSentMarkUserCheck(m_SentMarkUserCheck);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentMarkUserCheck",className);
                return false;
            }

        }

        /// <summary>
        /// 更新作文词句批改任务
        /// </summary>
        /// <param name="m_SentMarkUserCheck">作文批改人员与作业的对应记录</param>
        /// <returns>操作是否成功的标志</returns>
        public bool UpdateSentMarkUserCheck(SentMarkUserCheck m_SentMarkUserCheck)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // The record is forwarded as is, and any update rules live in the DAO.
                bool bRet = mSentMarkUserCheckDao.UpdateSentMarkUserCheck(m_SentMarkUserCheck);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentMarkUserCheck", className);
                return false;
            }
        }

        /// <summary>
        /// 删除作文词句批改任务
        /// </summary>
        /// <param name="m_SentMarkUserCheckId">作文批改人员与作业的对应id</param>
        /// <returns>操作是否成功的标志</returns>
        public bool DeleteSentMarkUserCheck(int m_SentMarkUserCheckId)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Removes one record by its own ID. The two bulk deletes below remove by exercise
                // instead.
                bool bRet = mSentMarkUserCheckDao.DeleteSentMarkUserCheck(m_SentMarkUserCheckId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentMarkUserCheck", className);
                return false;
            }
        }

        /// <summary>
        /// 通过Id查询作文词句批改人员与作文对应记录，根据Id号
        /// </summary>
        /// <param name="m_SentMarkUserCheckId">作文批改人员与作文对应ID</param>
        /// <returns>SentMarkUserCheck类的对象</returns>
        public SentMarkUserCheck GetSentMarkUserCheckById(int m_SentMarkUserCheckId)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                SentMarkUserCheck mSentMarkUserCheck = mSentMarkUserCheckDao.GetSentMarkUserCheckById(m_SentMarkUserCheckId);
                // Returns null after a caught exception, so callers must check it before reading
                // fields.
                return mSentMarkUserCheck;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentMarkUserCheckById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有作文词句批改人员与作文对应记录
        /// </summary>
        /// <returns>SentMarkUserCheck类列表</returns>
        public IQueryable<SentMarkUserCheck> GetAllSentMarkUserCheck()
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Returns every record, with no filter applied at this layer.
                IQueryable<WriteSysEntity.DB.SentMarkUserCheck> mSentMarkUserChecks = mSentMarkUserCheckDao.GetAllSentMarkUserCheck();
                return mSentMarkUserChecks;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentMarkUserCheck", className);
                return null;
            }
        }

        /// <summary>
        /// 根据学生作业Id查询所有作文词句批改人员与作文对应记录
        /// </summary>
        /// <param name="StuExerId">学生作业Id</param>
        /// <returns>SentMarkUserCheck类列表</returns>
        public IQueryable<SentMarkUserCheck> GetAllSentMarkUserCheckByStuExerId(int StuExerId)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Queryable.Where only adds the condition to the DAO's query, so the filter
                // becomes part of what the caller later enumerates. For example, a StuExerId of 12
                // keeps only records whose StuExerID equals 12. If the DAO's query is
                // database-backed, the condition is evaluated there.
                IQueryable<WriteSysEntity.DB.SentMarkUserCheck> mSentMarkUserChecks = mSentMarkUserCheckDao.GetAllSentMarkUserCheck().Where(p => p.StuExerID == StuExerId);
                return mSentMarkUserChecks;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentMarkUserCheck", className);
                // Returns null when building the query throws. An exception during the caller's
                // enumeration is not caught here.
                return null;
            }
        }

        /// <summary>
        /// 删除作文词句批改人员信息列表(根据教师作文Id)
        /// </summary>
        /// <param name="m_TeachExerID">教师作业ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteAllSentMarkUserCheckByTeachExerID(int m_TeachExerID)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Removes, in one call, every record the DAO links to the teacher exercise ID. The
                // result is a single flag, not a count.
                bool bRet = mSentMarkUserCheckDao.DeleteAllSentMarkUserCheckByTeachExerID(m_TeachExerID);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteAllSentMarkUserCheckByTeachExerID", className);
                return false;
            }
        }

        /// <summary>
        /// 根据学生作业Id，删除学生作文词句批改人员信息
        /// </summary>
        /// <param name="stuExerId">学生作业Id</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteSentMarkUserCheckByStuExerId(int stuExerId)
        {
            try
            {
                SentMarkUserCheckDao mSentMarkUserCheckDao = new SentMarkUserCheckDao(DBContext);
                // Scoped to one student exercise, unlike the teacher-exercise delete above.
                bool bRet = mSentMarkUserCheckDao.DeleteSentMarkUserCheckByStuExerId(stuExerId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentMarkUserCheckByStuExerId", className);
                return false;
            }
        }

    }
}
