/*
 * Wraps FunctionTypeDao so callers can insert, update, delete and query FunctionType records
 * without handling exceptions. Each method builds a fresh DAO over the one DBContext this instance
 * holds and forwards its argument. On an exception it logs the message with the method name and
 * className, then returns false or null. The context comes either from DBContextManager or from
 * the caller, and it is the only state the methods share.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.FunctionDcument;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.FunThemeManage
{
    public class FunctionTypeBll
    {
        /// <summary>
        /// Passed as the class label to every WriteSysLog.PrintLog call in this class, next to the
        /// name of the method that failed.
        /// </summary>
        private const string className = "FunctionTypeBll";

        /// <summary>
        /// Handed to every DAO this instance creates. It stays null if the parameterless
        /// constructor's lookup throws.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public FunctionTypeBll()
        {
            // Any exception from GetDBContext is swallowed, so construction always succeeds. Later
            // DAO calls then receive a null context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the caller's context unchanged, including null, so several business objects can
        /// be given the same context.
        /// </summary>
        public FunctionTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入主题词关联作文词句分类信息
        /// </summary>
        /// <param name="m_ThemeWord">主题词关联作文词句分类实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool InserFunctionType(FunctionType m_ThemeWord)
        {
            
            try
            {
                // A new DAO is built on each call. The only state it shares with the other methods
                // is DBContext.
                FunctionTypeDao mFunctionTypeDao = new FunctionTypeDao(DBContext);
                bool bRet = mFunctionTypeDao.InsertFunctionType(m_ThemeWord);
                return bRet;
            }
            catch (Exception ex)
            {
                // A failure becomes false, so a caller cannot tell a caught exception from a DAO
                // that returned false. The exception message is written to the log.
                WriteSysLog.PrintLog(ex.Message, "InserFunctionType",className);
                return false;
            }
      
        }

        /// <summary>
        /// 更新主题词关联作文词句分类信息
        /// </summary>
        /// <param name="m_ThemeWord">主题词关联作文词句分类实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool UpdateFunctionType(FunctionType m_ThemeWord)
        {
            try
            {
                FunctionTypeDao mFunctionTypeDao = new FunctionTypeDao(DBContext);
                bool bRet = mFunctionTypeDao.UpdateFunctionType(m_ThemeWord);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunctionType",className);
                return false;
            }
          
        }

        /// <summary>
        /// 删除主题词关联作文词句分类信息
        /// </summary>
        /// <param name="m_ThemeWordId">主题词关联作文词句分类ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteFunctionType(int m_ThemeWordId)
        {
            try
            {
                FunctionTypeDao mFunctionTypeDao = new FunctionTypeDao(DBContext);
                bool bRet = mFunctionTypeDao.DeleteFunctionType(m_ThemeWordId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunctionType",className);
                return false;
            }
           
        }



        /// <summary>
        /// 通过主题ID查询主题词关联作文词句分类第，通过主题ID进行查询
        /// </summary>
        /// <param name="m_ThemeId">主题ID</param>
        /// <returns>FunctionType类对象列表</returns>
        public IQueryable<FunctionType> GetFunctionTypeByFunctionId(int m_ThemeId)
        {
            try
            {
                FunctionTypeDao mFunctionTypeDao = new FunctionTypeDao(DBContext);
                // The DAO's query is returned as is and is not enumerated here. If the query is
                // deferred, a database error raised when the caller enumerates it is not caught or
                // logged by this block.
                IQueryable<WriteSysEntity.DB.FunctionType> mThemeWords = mFunctionTypeDao.GetFunctionTypeByFunctionId(m_ThemeId);
                return mThemeWords;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionTypeByFunctionId", className);
                // Returns null on failure, not an empty query, so callers must test for null
                // before enumerating.
                return null;
            }
        }
             

    }
}
