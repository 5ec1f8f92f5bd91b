/*
 * Wraps WordConjunctionTypeDao to insert, update, delete and look up word-category records. Each
 * call creates one DAO on the context fixed at construction. Each method catches every exception
 * and records its message with the method name and className via WriteSysLog.PrintLog. It then
 * returns false from writes or null from reads. The keyword search hands its argument straight to
 * the DAO, so any filtering rules live there.
 */
using System;
using System.Linq;

using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDict
{
    /// <summary>
    /// 词语同音类别表（WordConjunctionType）的业务处理类
    /// </summary>
    public class WordConjunctionTypeBll
    {
        private const string className = "WordConjunctionTypeBll";
        /// <summary>
        /// Holds the context handed to each DAO; it does not change after construction.
        /// </summary>
        private WriteSysEntities DBContext;

        public WordConjunctionTypeBll()
        {
            // A failure to obtain the context is silently ignored, and DBContext remains null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Reuses a caller's context, so records read or written here share it with the caller's
        /// other work.
        /// </summary>
        public WordConjunctionTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #region 添加

        /// <summary>
        /// 添加词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <param name="m_WordConjunctionType">词语同音类别表实体</param>
        /// <returns>是否添加成功</returns>
        public bool InsertWordConjunctionType(WordConjunctionType m_WordConjunctionType)
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // A true or false from the DAO is returned unchanged. Only an exception becomes
                // false, after logging.
                return WordConjunctionTypeDao.InsertWordConjunctionType(m_WordConjunctionType);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordConjunctionType", className);
                return false;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <param name="m_WordConjunctionType">词语同音类别表实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateWordConjunctionType(WordConjunctionType m_WordConjunctionType)
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // Update failures and exceptions both yield false, so callers cannot tell them
                // apart without the log.
                return WordConjunctionTypeDao.UpdateWordConjunctionType(m_WordConjunctionType);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordConjunctionType", className);
                return false;
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <param name="m_WordConjunctionTypeId">词语同音类别表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteWordConjunctionType(int m_WordConjunctionTypeId)
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // The id goes to the DAO unchecked, so zero or negative ids are handled as the DAO
                // decides.
                return WordConjunctionTypeDao.DeleteWordConjunctionType(m_WordConjunctionTypeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordConjunctionType", className);
                return false;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据词语同音类别表Id查询词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <param name="m_WordConjunctionTypeId">词语同音类别表Id</param>
        /// <returns>词语同音类别表实体</returns>
        public WordConjunctionType GetWordConjunctionTypeById(int m_WordConjunctionTypeId)
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // Returns the DAO's entity for the id. A caught exception is turned into null,
                // which looks the same as a missing record.
                return WordConjunctionTypeDao.GetWordConjunctionTypeById(m_WordConjunctionTypeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordConjunctionTypeById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <returns>所有词语同音类别表实体</returns>
        public IQueryable<WordConjunctionType> GetAllWordConjunctionType()
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // The DAO's query is returned without being run here, so a caller can add further
                // LINQ operators before it executes.
                return WordConjunctionTypeDao.GetAllWordConjunctionType();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordConjunctionType", className);
                return null;
            }
        }

        /// <summary>
        /// 根据KeyWord获取词语同音类别表（WordConjunctionType）
        /// </summary>
        /// <returns>满足条件的词语同音类别表实体</returns>
        public IQueryable<WordConjunctionType> GetAllWordconjunctionTypeByWord(string KeyWord)
        {
            try
            {
                WriteSysDao.WriteDict.WordConjunctionTypeDao WordConjunctionTypeDao = new WriteSysDao.WriteDict.WordConjunctionTypeDao(DBContext);
                // KeyWord is forwarded unchanged, null or empty included. A null result may mean a
                // logged exception rather than no match.
                return WordConjunctionTypeDao.GetAllWordconjunctionTypeByWord(KeyWord);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordconjunctionTypeByWord", className);
                return null;
            }
        }
        #endregion
    }

}
