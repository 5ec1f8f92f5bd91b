/*
 * Holds two business-layer classes that share one pattern: a context held in a field, a fresh DAO
 * per call built on it, and every exception logged through WriteSysLog.PrintLog and turned into
 * false or null. WordGroupTypeBll forwards to WordGroupTypeDao for WordGroupType records.
 * GroupWordBll forwards to PatternSentDao for PatternSent records, including lookups by an id
 * passed as m_SentPatternID and a search on two strings. Both classes accept either a context from
 * DBContextManager or one supplied by the caller.
 */
using System;
using System.Linq;
using WriteSysDao.WriteWordGroup;
using WriteSysEntity.DB;
using WriteSysUtil;


namespace WriteSysBll.WriteWordGroup
{
    //词组类型

    public class WordGroupTypeBll
    {
         
        /// <summary>
        /// Tag passed to PrintLog with every error logged by WordGroupTypeBll.
        /// </summary>
        private const string className = "WordGroupTypeBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// Any exception from GetDBContext is swallowed, so DBContext may be null for all later
        /// calls.
        /// </summary>
        public WordGroupTypeBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores the caller's context so this object and others built on it work through the same
        /// one.
        /// </summary>
        public WordGroupTypeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        /// <summary>
        /// False means the DAO returned false or an exception was caught and logged.
        /// </summary>
        public bool InsertWordGroupType(WriteSysEntity.DB.WordGroupType m_WordGroupType)
        {
            try
            {
                WordGroupTypeDao mDao = new WordGroupTypeDao(DBContext);
                return mDao.InsertWordGroupType(m_WordGroupType);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertWordGroupType", className);
                return false;
            }
        }


        public bool UpdateWordGroupType(WriteSysEntity.DB.WordGroupType m_WordGroupType)
        {
            try
            {
                WordGroupTypeDao mDao = new WordGroupTypeDao(DBContext);

                return mDao.UpdateWordGroupType(m_WordGroupType);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateWordGroupType", className);
                return false;
            }
        }

        public bool DeleteWordGroupType(int m_WordGroupTypeId)
        {
            try
            {
                WordGroupTypeDao mDao = new WordGroupTypeDao(DBContext);

                return mDao.DeleteWordGroupType(m_WordGroupTypeId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteWordGroupType", className);
                return false;
            }
        }
        /// <summary>
        /// Null follows a caught exception; what is returned for an id with no row is left to the
        /// DAO.
        /// </summary>
        public WriteSysEntity.DB.WordGroupType GetWordGroupTypeById(int m_WordGroupTypeId)
        {
            try
            {
                WordGroupTypeDao mDao = new WordGroupTypeDao(DBContext);
                return mDao.GetWordGroupTypeById(m_WordGroupTypeId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetWordGroupTypeById", className);
                return null;
            }
        }

        /// <summary>
        /// Returns the DAO's query for all word group types, or null after an exception; if the
        /// query is deferred, errors when it is enumerated happen in the caller and are not logged
        /// here.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.WordGroupType> GetAllWordGroupType()
        {
            try
            {
                WordGroupTypeDao mDao = new WordGroupTypeDao(DBContext);
                return mDao.GetAllWordGroupType();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupType", className);
                return null;
            }

        }
    }

    /// <summary>
    /// Business wrapper over PatternSentDao; its methods follow the same try, delegate, log and
    /// fall back shape as WordGroupTypeBll.
    /// </summary>
    public class GroupWordBll
    {
        /// <summary>
        /// Tag written to the log for every error caught in GroupWordBll.
        /// </summary>
        private const string className = "PatternSentBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// Fetches the shared context; a thrown exception is ignored and leaves DBContext null.
        /// </summary>
        public GroupWordBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Lets the caller pass in a context so PatternSent changes go through the same context as
        /// other objects using it.
        /// </summary>
        public GroupWordBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        public bool InsertPatternSent(WriteSysEntity.DB.PatternSent m_PatternSent)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.InsertPatternSent(m_PatternSent);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertPatternSent", className);
                return false;
            }
        }


        public bool UpdatePatternSent(WriteSysEntity.DB.PatternSent m_PatternSent)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);

                return mDao.UpdatePatternSent(m_PatternSent);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdatePatternSent", className);
                return false;
            }
        }

        /// <summary>
        /// Deletes the PatternSent with the given id; returns false after a DAO failure or a caught
        /// exception.
        /// </summary>
        public bool DeletePatternSent(int m_SentPatternSentID)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.DeletePatternSent(m_SentPatternSentID);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeletePatternSent", className);
                return false;
            }
        }
        public WriteSysEntity.DB.PatternSent GetPatternSentById(int m_SentPatternSentID)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.GetPatternSentById(m_SentPatternSentID);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetPatternSentById", className);
                return null;
            }
        }

        public IQueryable<WriteSysEntity.DB.PatternSent> GetAllPatternSent()
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.GetAllPatternSent();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllPatternSent", className);
                return null;
            }
        }

        /// <summary>
        /// Queries PatternSent rows for the id passed as m_SentPatternID; null is returned after an
        /// exception was logged.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.PatternSent> GetPatternSentBySpId(int m_SentPatternID)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.GetPatternSentBySpId(m_SentPatternID);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetPatternSentBySpId", className);
                return null;
            }
        }

        /// <summary>
        /// Both strings reach the DAO unchanged; how null or empty values affect the search is
        /// decided there. Null is returned after a caught exception.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.PatternSent> GetPatternSentByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                PatternSentDao mDao = new PatternSentDao(DBContext);
                return mDao.GetPatternSentByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetPatternSentByStringCondition", className);
                return null;
            }
        }
    }
}
