/*
 * Holds two thin service classes, WordMeaningBll and TypePercentBll, each forwarding calls to a
 * matching DAO over a WriteSysEntities context. Each class takes its context either from
 * DBContextManager in a parameterless constructor or from a caller-supplied context, and stores it
 * in DBContext for all later calls. Every method creates a new DAO over that context, returns the
 * DAO's result, and on any exception logs it and returns false or null. WordMeaningBll logs only
 * the exception message, while TypePercentBll logs e.ToString(), which also carries the stack
 * trace and inner exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteDict;
using WriteSysUtil;

namespace WriteSysBll.WriteDict
{
    public class WordMeaningBll
    {
        const string className = "WordMeaningBll";
        WriteSysEntities DBContext;
        
        /// <summary>
        /// If GetDBContext throws, the error is dropped and DBContext stays null.
        /// </summary>
        public WordMeaningBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }
        /// <summary>
        /// Passing an existing context lets this object work on the same context as other Bll
        /// objects built with it, so their changes go through one context.
        /// </summary>
        public WordMeaningBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }
        
        public bool InsertWordMeaning(WordMeaning m_WordMeaning)
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                // The DAO is recreated per call but always over the same DBContext, so state kept
                // by the context carries across calls on this instance.
                return wordMeaningDao.InsertWordMeaning(m_WordMeaning);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordMeaning", className);
                return false;
            }
        }

        public bool UpdateWordMeaning(WordMeaning m_WordMeaning)
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                return wordMeaningDao.UpdateWordMeaning(m_WordMeaning);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordMeaning", className);
                return false;
            }
        }
        
        public bool DeleteWordMeaning(int m_WordMeaningId)
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                return wordMeaningDao.DeleteWordMeaning(m_WordMeaningId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordMeaning", className);
                return false;
            }
        }

        /// <summary>
        /// null means either no matching row or a caught exception; the caller cannot tell which.
        /// </summary>
        public WordMeaning GetWordMeaningById(int m_WordMeaningId)
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                return wordMeaningDao.GetWordMeaningById(m_WordMeaningId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordMeaningById", className);
                return null;
            }
        }

        /// <summary>
        /// The IQueryable is handed back without being run here, so errors raised when the caller
        /// enumerates it are not caught by this block.
        /// </summary>
        public IQueryable<WordMeaning> GetAllWordMeaning()
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                return wordMeaningDao.GetAllWordMeaning();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordMeaning", className);
                return null;
            }
        }

        /// <summary>
        /// Same deferred-query rule as GetAllWordMeaning: only errors thrown while building the
        /// query are logged here.
        /// </summary>
        public IQueryable<WordMeaning> GetAllWordMeaningByDictId(int Dictid)
        {
            try
            {
                WordMeaningDao wordMeaningDao = new WordMeaningDao(DBContext);
                return wordMeaningDao.GetAllWordMeaningByDictId(Dictid);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordMeaningByDictId", className);
                return null;
            }
        }
    }
}


namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// Forwards insert, update and query calls for TypePercent records to TypePercentDao, sharing
    /// one DBContext across all calls on an instance.
    /// </summary>
    public class TypePercentBll
    {
        const string className = "TypePercentBll";
        WriteSysEntities DBContext;

        public TypePercentBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }
        /// <summary>
        /// Uses the caller's context as given, with no try block, so a null here is stored as is.
        /// </summary>
        public TypePercentBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }

        #region 学段词库分类 TypePercent
        /// <summary>
        /// 添加学段词库分类
        /// </summary>
        /// <param name="TypePercent"></param>
        /// <returns></returns>
        public bool InsertTypePercent(TypePercent TypePercent)
        {
            try
            {
                TypePercentDao typePercentDao = new TypePercentDao(DBContext);
                // The DAO method is named AddTypePercent while this wrapper is InsertTypePercent;
                // both refer to the same add operation.
                bool result = typePercentDao.AddTypePercent(TypePercent);
                return result;
            }
            catch (Exception e)
            {
                // e.ToString() logs the exception type, message, stack trace and inner exceptions,
                // not just the message.
                WriteSysLog.PrintLog(e.ToString(), "InsertTypePercent", className);
                return false;
                
            }
        }
        /// <summary>
        /// 修改学段词库分类
        /// </summary>
        /// <param name="TypePercent"></param>
        /// <returns></returns>
        public bool UpdateTypePercent(TypePercent TypePercent)
        {
            try
            {
                TypePercentDao typePercentDao = new TypePercentDao(DBContext);
                bool result = typePercentDao.UpdateTypePercent(TypePercent);
                return result;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "UpdateTypePercent", className);
                return false;
              
            }
        }
        /// <summary>
        /// 查询学段词库分类
        /// </summary>
        /// <param name="one"></param>
        /// <returns></returns>
        public List<TypePercent> SelectTypePercent(TypePercent one)
        {
            try
            {
                TypePercentDao typePercentDao = new TypePercentDao(DBContext);
                // The TypePercent argument is passed to the DAO as a query template, and the DAO's
                // list comes back unchanged; null marks a caught exception.
                List<TypePercent> list = typePercentDao.SelectTypePercent(one);
                return list;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "SelectTypePercent", className);
                return null;
                
            }
        }
        /// <summary>
        /// Unlike SelectTypePercent this takes only a grade id; a failure returns null.
        /// </summary>
        public List<TypePercent> SelectTypePercentAll(int gradeID)
        {
            try
            {
                TypePercentDao typePercentDao = new TypePercentDao(DBContext);
                List<TypePercent> list = typePercentDao.SelectTypePercentAll(gradeID);
                return list;
            }
            catch (Exception e)
            {
                // The log tag reads SelectTypePercent, so failures here share a label with
                // SelectTypePercent and GettypePercentByEnandUserId.
                WriteSysLog.PrintLog(e.ToString(), "SelectTypePercent", className);
                return null;

            }
        }
        /// <summary>
        /// 查询学段词库分类By年级ID 老师ID
        /// </summary>
        /// <param name="EngradeId"></param>
        /// <param name="teaId"></param>
        /// <returns></returns>
        public List<TypePercent> GettypePercentByEnandUserId(int EngradeId, int teaId)
        {
            try
            {
                TypePercentDao typePercentDao = new TypePercentDao(DBContext);
                // Both ids go to the DAO in the order EngradeId, then teaId.
                List<TypePercent> list = typePercentDao.GettypePercentByEnandUserId(EngradeId, teaId);
                return list;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.ToString(), "SelectTypePercent", className);
                return null;

            }
        }
        #endregion
    }
}
