/*
 * Forwards insert, update, delete and lookup calls for FunctionWord entities to a FunctionWordDao
 * that is created anew on each call. Every DAO is built over the instance's WriteSysEntities
 * context, which comes from DBContextManager or from the caller, and all DAOs made by one instance
 * share it. Every method logs any exception under className and returns false for the write
 * operations or null for the lookups.
 */
using System;
using System.Linq;
using WriteSysDao.FunctionDcument;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.FunThemeManage
{
    public class FunctionWordBll
    {
        private const string className = "ThemeWordBll";
        private WriteSysEntities DBContext;

        public FunctionWordBll()
        {
            try
            {
                // If this throws, the exception is ignored and DBContext keeps null, which is then
                // handed to each FunctionWordDao.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Stores the caller's context without checks. Every DAO this object creates then works on
        /// that same instance.
        /// </summary>
        public FunctionWordBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertFunctionWord(FunctionWord m_ThemeWord)
        {
            try
            {
                FunctionWordDao demo = new FunctionWordDao(DBContext);
                // The DAO's result is returned directly. False also stands for an exception that
                // was caught and logged.
                return demo.InsertFunctionWord(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunctionWord", className);
                return false;
            }
        }

        public bool UpdateFunctionWord(FunctionWord m_ThemeWord)
        {
            try
            {
                FunctionWordDao demo = new FunctionWordDao(DBContext);
                return demo.UpdateFunctionWord(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunctionWord", className);
                return false;
            }
        }

        public bool DeleteFunctionWord(int m_ThemeWordId)
        {
            try
            {
                FunctionWordDao demo = new FunctionWordDao(DBContext);
                return demo.DeleteFunctionWord(m_ThemeWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunctionWord", className);
                return false;
            }
        }


        /// <summary>
        /// 根据FunctionWordTypeId查询词汇
        /// </summary>
        /// <returns></returns>
        public IQueryable<FunctionWord> GetFunctionWordByFunctionTypeId(int m_ThemeId)
        {
            try
            {
                FunctionWordDao demo = new FunctionWordDao(DBContext);
                // The value in m_ThemeId is passed to the DAO as the function type id. The query
                // comes back unevaluated, so enumeration errors occur in the caller.
                return demo.GetFunctionWordByFunctionTypeId(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionWordByFunctionTypeId", className);
                return null;
            }
        }

        public FunctionWord GetFunctionWordById(int m_ThemeId)
        {
            try
            {
                FunctionWordDao demo = new FunctionWordDao(DBContext);
                // Returns one FunctionWord for the id, or null when the DAO throws. A null
                // produced by the DAO itself looks the same to the caller.
                return demo.GetFunctionWordById(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionWordById", className);
                return null;
            }
        }
    }
}
