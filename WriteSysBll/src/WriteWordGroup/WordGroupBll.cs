/*
 * Forwards word-group operations to WordGroupDao: insert, update, delete, single lookup, list
 * queries and matching counts. The WriteSysEntities context comes from DBContextManager or the
 * caller and is shared by the new DAO built in each method. Query and count methods come in pairs
 * keyed by the same argument: a category id, no filter, or a WordGroupFilter. Every forwarding
 * method catches exceptions, logs the message with a method name and className, and returns 0,
 * false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteWordGroup;
using WriteSysUtil;

namespace WriteSysBll.WriteWordGroup
{
    public class WordGroupBll
    {
         const string className = "WordGroupBll";
         WriteSysEntities DBContext;

        /// <summary>
        /// If GetDBContext throws, the exception is swallowed and DBContext stays null.
        /// </summary>
        public WordGroupBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }
        /// <summary>
        /// Stores a caller-supplied context so several Bll objects can share it; a null argument is
        /// kept as is.
        /// </summary>
        public WordGroupBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }

        /// <summary>
        /// Unlike the other inserts in this layer, this returns the DAO's int result instead of a
        /// bool.
        /// </summary>
        public int InsertWordGroup(WordGroup m_WordGroup)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.InsertWordGroup(m_WordGroup);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordGroup", className);
                // 0 on a caught exception cannot be told apart from a DAO result of 0.
                return 0;
            }
        }

        public bool UpdateWordGroup(WordGroup m_WordGroup)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.UpdateWordGroup(m_WordGroup);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordGroup", className);
                return false;
            }
        }

        public bool DeleteWordGroup(int m_WordGroupId)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.DeleteWordGroup(m_WordGroupId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordGroup", className);
                return false;
            }
        }

        public WordGroup GetWordGroupById(int m_WordGroupId)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetWordGroupById(m_WordGroupId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordGroupById", className);
                return null;
            }
        }

        public List<WordGroup> getWordGroup(int m_WordGroupTypeID)
        {

            return null;
        }

        /// <summary>
        /// The argument is named m_WordGroupTypeID here and m_WordGroupCategoryID in
        /// GetWordGroupByScId; both are passed straight to the DAO's ScId methods.
        /// </summary>
        public int GetWordGroupByScIdCount(int m_WordGroupTypeID)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetWordGroupByScIdCount(m_WordGroupTypeID);
            }
            catch (Exception e)
            {
                // Logged under the tag GetWordGroupById, so this failure shares a log label with
                // the single-item lookup.
                WriteSysLog.PrintLog(e.Message, "GetWordGroupById", className);
                return 0;
            }
        }

        /// <summary>
        /// Returns the query unexecuted; errors deferred until enumeration are not caught here.
        /// </summary>
        public IQueryable<WordGroup> GetAllWordGroup()
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetAllWordGroup();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordGroup", className);
                return null;
            }
        }

        /// <summary>
        /// 0 is returned both for an empty table and for a caught exception.
        /// </summary>
        public int GetAllWordGroupCount()
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetAllWordGroupCount();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordGroupCount", className);
                return 0;
            }
        }


        public IQueryable<WordGroup> GetWordGroupByScId(int m_WordGroupCategoryID)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetWordGroupByScId(m_WordGroupCategoryID);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordGroupByScId", className);
                return null;
            }
        }

        /// <summary>
        /// Takes a WordGroupFilter object, not separate strings, and passes it to the DAO
        /// unchanged.
        /// </summary>
        public IQueryable<WordGroup> GetWordGroupByStringCondition(WordGroupFilter wordGroupFilter)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetWordGroupByStringCondition(wordGroupFilter);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordGroupByStringCondition", className);
                return null;
            }
        }

        /// <summary>
        /// Takes the same WordGroupFilter type as GetWordGroupByStringCondition; a failure returns
        /// 0, the same as no matches.
        /// </summary>
        public int GetWordGroupByConditionCount(WordGroupFilter wordGroupFilter)
        {
            try
            {
                WordGroupDao wordGroupDao = new WordGroupDao(DBContext);
                return wordGroupDao.GetWordGroupByConditionCount(wordGroupFilter);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordGroupByConditionCount", className);
                return 0;
            }
        }
    }
}
