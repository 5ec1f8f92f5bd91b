/*
 * Wraps FunctionDao for adding, changing, removing and listing Function rows. Every method creates
 * a Dao over the stored context and returns false or null after logging any exception.
 */
using System;
using System.Linq;
using WriteSysDao.FunctionDcument;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.FunThemeManage
{
    public class FunctionBll
    {
        private const string className = "FunctionBll";
        private WriteSysEntities DBContext;

        /// <summary>
        /// If fetching the context fails, the error is ignored and DBContext remains null.
        /// </summary>
        public FunctionBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }

            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Stores a caller-supplied context so Function changes run on the same instance as the
        /// caller's other work.
        /// </summary>
        public FunctionBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        /// <summary>
        /// The parameter name m_ThemeWord is used as is; the value is a Function entity passed
        /// straight to InsertFunction.
        /// </summary>
        public bool InserFunction(Function m_ThemeWord)
        {
            try
            {
                FunctionDao TestEc = new FunctionDao(DBContext);
                return TestEc.InsertFunction(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InserFunction", className);
                return false;
            }
        }

        public bool UpdateFunction(Function m_ThemeWord)
        {
            try
            {
                FunctionDao TestEc = new FunctionDao(DBContext);
                return TestEc.UpdateFunction(m_ThemeWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunction", className);

                return false;
            }
        }

        public bool DeleteFunction(int m_ThemeWordId)
        {
            try
            {
                FunctionDao TestEc = new FunctionDao(DBContext);
                return TestEc.DeleteFunction(m_ThemeWordId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunction", className);

                return false;
            }
        }



        public IQueryable<Function> GetAllFunction()
        {
            try
            {
                FunctionDao TestEc = new FunctionDao(DBContext);
                // Returns every Function row without filtering; if the query is deferred, its
                // errors show up during enumeration in the caller.
                return TestEc.GetAllFunction();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllFunction", className);

                // Null on an exception, not an empty query, so a null check is needed before use.
                return null;
            }
        }
    }
}
