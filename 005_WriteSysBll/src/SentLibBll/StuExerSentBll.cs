using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.SentLibManage;
using SentLibDao_bak = WriteSysDao.SentLibManage.StuExerSentDao; // the older name of StuExerSentDao, which holds all its members

namespace WriteSysBll.SentLibBll
{
    /// <summary>
    /// Sentence-level access for student exercises through SentLibDao_bak on the shared context;
    /// errors give false or null.
    /// </summary>
    public class StuExerSentBll
    {
        private const string className = "StuExerSentBll";
        private WriteSysEntities DBContext;

        public StuExerSentBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public StuExerSentBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertStuExerSent(StuExerSent m_StuExerSent)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.InsertStuExerSent(m_StuExerSent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSent", className);
                return false;
            }
        }

        public bool DeleteStuExerSent(int m_StuExerSentId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.DeleteStuExerSent(m_StuExerSentId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSent", className);
                return false;
            }
        }

        /// <summary>
        /// Removes every sentence of one student exercise in one DAO call.
        /// </summary>
        public bool DeleteStuExerSentByStuExerId(int m_StuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.DeleteStuExerSentByStuExerId(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSentByStuExerId", className);
                return false;
            }

        }
        public IQueryable<StuExerSent> GetAllStuExerSent()
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetAllStuExerSent();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSent", className);
                return null;
            }
        }
        public IQueryable<StuExerSent> GetStuExerSentByStuExerId(int stuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentByStuExerId(stuExerId);;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Returns only the index strings, not full sentence entities.
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByStuExerId(int stuExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByStuExerId(stuExerId);
            }
            catch (Exception ex)
            {
                // Logs under the GetStuExerSentByStuExerId name, as do the next handler and this
                // method's sibling.
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Keyed by teacher exercise; a string-valued counterpart of
        /// GetStuExerSentIndexByTeaExerId.
        /// </summary>
        public IQueryable<string> GetStuExerSentIndexByTeachExerId(int teaExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByTeachExerId(teaExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentByStuExerId", className);
                return null;
            }
        }

        /// <summary>
        /// Near-identical name to the method above but returns StuExerSentIndex entities instead of
        /// strings.
        /// </summary>
        public IQueryable<StuExerSentIndex> GetStuExerSentIndexByTeaExerId(int teaExerId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentIndexByTeaExerId(teaExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentIndexByTeaExerId", className);
                return null;
            }
        }

        public StuExerSent GetStuExerSentById(int sentId)
        {
            try
            {
                SentLibDao_bak mSentLibDao = new SentLibDao_bak(DBContext);
                return mSentLibDao.GetStuExerSentById(sentId);
            }
            catch (Exception ex)
            {
                // The log name is borrowed from another method, so these errors appear under
                // GetStuExerSentIndexByTeaExerId.
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSentIndexByTeaExerId", className);
                return null;
            }
        }
    }
}
