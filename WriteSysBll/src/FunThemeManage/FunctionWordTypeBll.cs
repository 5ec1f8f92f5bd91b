/*
 * Handles FunctionWordType entities for inserts, updates, deletes and a lookup by id. Each call
 * creates a fresh FunctionWordTypeDao over the instance's context, so one object's calls all share
 * that context. The context is taken from DBContextManager or supplied by the caller. Every
 * exception is logged with WriteSysLog and turned into false or null.
 */
using System;
using System.Linq;
using WriteSysDao.FunctionDcument;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.FunThemeManage
{
    public class FunctionWordTypeBll
    {
        private const string className = "FunctionWordTypeBll";
        private WriteSysEntities DBContext;

        public FunctionWordTypeBll()
        {
            try
            {
                // Any exception from GetDBContext is caught and discarded, leaving DBContext null
                // for the DAOs built later.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Accepts an existing context as is, so several objects can be run against the same
        /// context instance.
        /// </summary>
        public FunctionWordTypeBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertFunctionWordType(FunctionWordType m_ThemeWord)
        {
            try
            {
                FunctionWordTypeDao demo = new FunctionWordTypeDao(DBContext);
                return demo.InsertFunctionWordType(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunctionWordType", className);
                return false;
            }
        }

        public bool UpdateFunctionWordType(FunctionWordType m_ThemeWord)
        {
            try
            {
                FunctionWordTypeDao demo = new FunctionWordTypeDao(DBContext);
                return demo.UpdateFunctionWordType(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunctionWordType", className);
                return false;
            }
        }

        public bool DeleteFunctionWordType(int m_ThemeWordId)
        {
            try
            {
                FunctionWordTypeDao demo = new FunctionWordTypeDao(DBContext);
                // The caller receives false both when the DAO reports a failed delete and when it
                // throws, and cannot tell the two apart.
                return demo.DeleteFunctionWordType(m_ThemeWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunctionWordType", className);
                return false;
            }
        }


        /// <summary>
        /// 根据词汇库Id查询令其下所有类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<FunctionWordType> GetFunctionTypeByWordId(int m_ThemeId)
        {
            try
            {
                FunctionWordTypeDao demo = new FunctionWordTypeDao(DBContext);
                // Lists the types the DAO finds for the id given in m_ThemeId. The query is handed
                // back unevaluated, so enumeration errors arise in the caller, outside this try.
                return demo.GetFunctionTypeByWordId(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionTypeByWordId", className);
                return null;
            }
        }
    }
}
