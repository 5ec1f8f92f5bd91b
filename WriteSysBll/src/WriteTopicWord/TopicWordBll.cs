/*
 * Provides the business-layer calls for TopicWord entities. Each method builds a TopicWordDao on
 * the shared DBContext and returns its result for inserts, updates, deletes, single lookups, full
 * and filtered queries, and counts. Failures inside these methods are logged with
 * WriteSysLog.PrintLog and mapped to false for writes, null for entities and queries, and 0 for
 * counts. Filtered lookups take a TopicWordFilter from WriteSysUtil, so a query and its count can
 * be driven by the same filter object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysDao.WriteTopicWord;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteTopicWord
{
    public class TopicWordBll
    {
        private const string className = "TopicWordBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// If GetDBContext throws, the error is ignored and DBContext is left null.
        /// </summary>
        public TopicWordBll()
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
        /// Accepts an existing context, letting this object share it with other business objects
        /// built on the same instance.
        /// </summary>
        public TopicWordBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// False is returned on a DAO failure or on any caught exception.
        /// </summary>
        public bool InsertTopicWord(WriteSysEntity.DB.TopicWord m_TopicWord)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.InsertTopicWord(m_TopicWord);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertTopicWord", className);
                return false;
            }
        }


        public bool UpdateTopicWord(WriteSysEntity.DB.TopicWord m_TopicWord)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);

                return mDao.UpdateTopicWord(m_TopicWord);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateTopicWord", className);
                return false;
            }
        }

        public bool DeleteTopicWord(int m_TopicWordId)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);

                return mDao.DeleteTopicWord(m_TopicWordId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteTopicWord", className);
                return false;
            }
        }
        public WriteSysEntity.DB.TopicWord GetTopicWordById(int m_TopicWordId)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetTopicWordById(m_TopicWordId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordById", className);
                return null;
            }
        }

        public List<TopicWord> getTopicWord(int m_TopicWordTypeID)
        {

            return null;
        }
        /// <summary>
        /// Counts topic words for the given type id; a 0 after an exception looks the same as a
        /// type with no words, so check the log when 0 is unexpected.
        /// </summary>
        public int GetTopicWordByScIdCount(int m_TopicWordTypeID)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetTopicWordByScIdCount(m_TopicWordTypeID);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordById", className);
                return 0;
            }
        }
        /// <summary>
        /// Returns the DAO's query over all topic words, or null after an exception; callers must
        /// test for null before enumerating.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.TopicWord> GetAllTopicWord()
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetAllTopicWord();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllTopicWord", className);
                return null;
            }

        }

        /// <summary>
        /// Count of all topic words as reported by the DAO, or 0 after an exception.
        /// </summary>
        public int GetAllTopicWordCount()
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetAllTopicWordCount();
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllTopicWordCount", className);
                return 0;
            }

        }

        /// <summary>
        /// Query filtered by the category id passed as m_TopicWordCategoryID; null is returned
        /// after an exception was logged.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.TopicWord> GetTopicWordByScId(int m_TopicWordCategoryID)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetTopicWordByScId(m_TopicWordCategoryID);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByScId", className);
                return null;
            }

        }

        /// <summary>
        /// Passes the filter object straight through; GetTopicWordByConditionCount takes the same
        /// filter type, so one filter can drive both the rows and their total.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.TopicWord> GetTopicWordByStringCondition(WriteSysUtil.TopicWordFilter wordGroupFilter)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetTopicWordByStringCondition(wordGroupFilter);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByStringCondition", className);
                return null;
            }

        }

        /// <summary>
        /// Returns the DAO's count for the filter, or 0 after an exception, which cannot be told
        /// apart from no matches.
        /// </summary>
        public int GetTopicWordByConditionCount(WriteSysUtil.TopicWordFilter wordGroupFilter)
        {
            try
            {
                TopicWordDao mDao = new TopicWordDao(DBContext);
                return mDao.GetTopicWordByConditionCount(wordGroupFilter);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByConditionCount", className);
                return 0;
            }

        }

    }




}
