/*
 * Manages TopicWordType entities by forwarding insert, update, delete, single lookup and list
 * calls to a new TopicWordTypeDao per call. Every DAO uses the WriteSysEntities context held by
 * the instance, which comes either from DBContextManager or from the caller through the second
 * constructor. Each method logs any exception through WriteSysLog with its own name and className.
 * It then returns false for the write operations or null for the lookups, so a caller must check
 * the return value to detect failure.
 */
using System;
using System.Linq;
using WriteSysDao.WriteTopicWord;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteTopicWord
{
    public class TopicWordTypeBll
    {
        private const string className = "TopicWordTypeBll";
        /// <summary>
        /// Shared by every TopicWordTypeDao this instance creates. It is set only by a constructor.
        /// </summary>
        private WriteSysEntities DBContext;

        public TopicWordTypeBll()
        {
            try
            {
                // If GetDBContext throws, the exception is discarded and DBContext stays null, so
                // later DAOs are built with null.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Uses the given context directly, letting a caller run this object and others over one
        /// context instance. A null argument is not checked.
        /// </summary>
        public TopicWordTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertTopicWordType(TopicWordType m_TopicWordType)
        {
            try
            {
                TopicWordTypeDao demo = new TopicWordTypeDao(DBContext);
                // Returns the DAO's boolean unchanged. Only an exception becomes false here.
                return demo.InsertTopicWordType(m_TopicWordType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTopicWordType", className);
                return false;
            }
        }

        public bool UpdateTopicWordType(TopicWordType m_TopicWordType)
        {
            try
            {
                TopicWordTypeDao demo = new TopicWordTypeDao(DBContext);
                return demo.UpdateTopicWordType(m_TopicWordType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTopicWordType", className);
                return false;
            }
        }

        public bool DeleteTopicWordType(int m_TopicWordTypeId)
        {
            try
            {
                TopicWordTypeDao demo = new TopicWordTypeDao(DBContext);
                // Removes by id. The caller sees false both when the DAO reports failure and when
                // it throws.
                return demo.DeleteTopicWordType(m_TopicWordTypeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTopicWordType", className);
                return false;
            }
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <param name="m_TopicWordTypeId"></param>
        /// <returns></returns>
        public TopicWordType GetTopicWordTypeById(int m_TopicWordTypeId)
        {
            try
            {
                TopicWordTypeDao demo = new TopicWordTypeDao(DBContext);
                // A null result means either a caught exception or a null from the DAO. The two
                // cases cannot be told apart.
                return demo.GetTopicWordTypeById(m_TopicWordTypeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTopicWordTypeById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有话题词汇类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<TopicWordType> GetAllTopicWordType()
        {
            try
            {
                TopicWordTypeDao demo = new TopicWordTypeDao(DBContext);
                // The query comes back unevaluated, so errors during the caller's enumeration are
                // not caught by this try.
                return demo.GetAllTopicWordType();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTopicWordType", className);
                return null;
            }
        }

    }
}
