/*
 * Gives callers access to Exends records through ExendsDao: insert, update, delete, lookup by ID,
 * and two queries keyed on a word dictionary ID. Every method follows one pattern. It builds an
 * ExendsDao over this instance's DBContext and forwards the arguments. Any exception becomes a log
 * entry plus a false or null result. The context comes from DBContextManager in the parameterless
 * constructor or from the caller in the other.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.SourceExtendWordDao;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.SourceExtendWordBll
{
     public class ExendsBll
     {
         /// <summary>
         /// Class label given to WriteSysLog.PrintLog with each caught exception.
         /// </summary>
         private const string className = "ExendsBll";

         /// <summary>
         /// Context handed to every ExendsDao created below. It is null when the default
         /// constructor's lookup fails.
         /// </summary>
         private WriteSysEntities DBContext = null;

         public ExendsBll()
         {
             // A failure here is silent, and the object is still created. Any exception that later
             // follows from a null context is caught and logged by the calling method.
             try
             {
                 DBContext = DBContextManager.GetDBContext();
             }
             catch (Exception)
             {
             }
         }

         /// <summary>
         /// Stores the caller's context unchanged, including null.
         /// </summary>
         public ExendsBll(WriteSysEntities mDBContext)
         {
             DBContext = mDBContext;
         }

        /// <summary>
         /// 插入写作词拓展来源表信息
        /// </summary>
         /// <param name="m_Exends">写作词拓展来源表实例</param>
        /// <returns>操作是否成功的状态标志</returns>
         public bool InsertExends(Exends m_Exends)
         {
             try
             {
                ExendsDao mExendsDao = new ExendsDao(DBContext);
                 // The entity goes to the DAO without any checks at this layer.
                 bool bRet = mExendsDao.InsertExends(m_Exends);
                 return bRet;
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "InsertExends",className);
                 // Insert errors reach the caller only as false. The exception text goes to the
                 // log.
                 return false;
             }
           
         }

        /// <summary>
        /// 更新写作词拓展来源表信息
        /// </summary>
        /// <param name="m_Exends">写作词拓展来源表实例</param>
         /// <returns>操作是否成功的状态标志</returns>
         public bool UpdateExends(Exends m_Exends)
         {
             try
             {
                ExendsDao mExendsDao = new ExendsDao(DBContext);
                 // Any update rules, such as which fields are written, live in ExendsDao. This
                 // method only forwards the entity.
                 bool bRet = mExendsDao.UpdateExends(m_Exends);
                 return bRet;
             }
             catch (Exception ex)
             {
                WriteSysLog.PrintLog(ex.Message, "UpdateExends",className);
                 return false;
             }
            
         }

        /// <summary>
        /// 删除写作词拓展来源表信息
        /// </summary>
        /// <param name="m_ExendsId">写作词拓展来源表ID</param>
        /// <returns>操作是否成功的状态标志</returns>
         public bool DeleteExends(int m_ExendsId)
         {
             try
             {
                ExendsDao mExendsDao = new ExendsDao(DBContext);
                 // Only the ID is passed. What happens when no row has that ID is up to the DAO.
                 bool bRet = mExendsDao.DeleteExends(m_ExendsId);
                 return bRet;
             }
             catch (Exception ex)
             {
                WriteSysLog.PrintLog(ex.Message, "DeleteExends",className);
                 return false;
             }
          
         }

        /// <summary>
        /// 查询写作词拓展来源表，根据ID号
        /// </summary>
        /// <param name="m_ExendsId">写作词拓展来源表ID</param>
        /// <returns>Exends类的对象</returns>
         public Exends GetExendsById(int m_ExendsId)
         {
             try
             {
                ExendsDao mExendsDao = new ExendsDao(DBContext);
                 Exends mExends = mExendsDao.GetExendsById(m_ExendsId);
                 return mExends;
             }
             catch (Exception ex)
             {
                WriteSysLog.PrintLog(ex.Message, "GetExendsById",className);
                 // Returns null after logging an exception, so callers must check the result
                 // before using it.
                 return null;
             }
           
         }

         /// <summary>
         /// 通过词ID 获取词集合
         /// </summary>
         /// <param name="wordDicId">词ID</param>
         /// <returns>返回词集合</returns>
         public IQueryable<Exends> GetExendsByWordDicId(int wordDicId)
         {
             try
             {
                 ExendsDao mExendsDao = new ExendsDao(DBContext);
                 // The query is not enumerated here. If it is deferred, errors raised when the
                 // caller enumerates it are not caught by this block.
                 return mExendsDao.GetExendsByWordDicId(wordDicId);
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetVocabularyByWordAndLevel", className);
                 return null;
             }

         }

         /// <summary>
         /// 通过词ID 和词类型 2.3 获取词集合
         /// </summary>
         /// <param name="wordDicId">词ID</param>
         /// <param name="categoryId">词类型ID 2 3</param>
         /// <returns>返回词集合</returns>
         public IQueryable<Exends> GetAllExendsByLevelId(int wordDicId,int categoryId)
         {
             try
             {
                 ExendsDao mExendsDao = new ExendsDao(DBContext);
                 // categoryId is passed straight through. This method does not check that it is
                 // one of the values named in the summary.
                 return mExendsDao.GetAllExendsByLevelId(wordDicId, categoryId);
             }
             catch (Exception ex)
             {
                 WriteSysLog.PrintLog(ex.Message, "GetVocabularyByWordAndLevel", className);
                 return null;
             }

         }
     }
}
