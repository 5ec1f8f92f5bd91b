/*
 * Wraps the Function entity set of a caller-supplied WriteSysEntities context with insert, update,
 * delete and list operations. Each write method changes the context and then calls SaveChanges at
 * once, returning true when at least one entry was written and false otherwise. The context is
 * never created here, so several DAOs built on the same context share its change tracking, and
 * each SaveChanges commits whatever else that context has pending. Failures are logged with the
 * method and class name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;

namespace WriteSysDao.FunctionDcument
{
    public class FunctionDao
    {
        private const string className = "FunctionDao";
        /// <summary>
        /// Owned by the caller; this class never creates or disposes it, and every method works
        /// against whatever state it already tracks.
        /// </summary>
        WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// 用于数据库事物控制
        /// </summary>
        /// <param name="mDBContext"></param>
        public FunctionDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
       

        /// <summary>
        /// 插入字段功能
        /// </summary>
        /// <param name="m_Function"></param>
        /// <returns></returns>
        public bool InsertFunction(WriteSysEntity.DB.Function m_Function)
        {
            try
            {
                DBContext.AddToFunction(m_Function);
                int result = DBContext.SaveChanges();
                // SaveChanges counts every entry it writes, including changes other code left
                // pending on the shared context, so true does not prove this row alone was
                // written; for example, one earlier pending edit plus this insert gives a result
                // of 2.
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertFunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新字段功能
        /// </summary>
        /// <param name="m_Function"></param>
        /// <returns></returns>
        public bool UpdateFunction(WriteSysEntity.DB.Function m_Function)
        {
            try
            {
                // First throws when no row has this FunctionId, so a missing id ends in the logged
                // exception below rather than a false return; only FunctionContent is copied from
                // the argument.
                WriteSysEntity.DB.Function orig = DBContext.Function.First(p => p.FunctionId == m_Function.FunctionId);
                orig.FunctionContent = m_Function.FunctionContent;
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateFunction", className);
                throw ex;
            }
        }
      
        /// <summary>
        /// 删除字段功能
        /// </summary>
        /// <param name="m_FunctionId"></param>
        /// <returns></returns>
        public bool DeleteFunction(int m_FunctionId)
        {
            try
            {
                WriteSysEntity.DB.Function orig = DBContext.Function.First
                    (p => p.FunctionId == m_FunctionId);
                // DeleteObject only marks the row; nothing reaches the database until SaveChanges
                // on the next line.
                DBContext.DeleteObject(orig);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteFunction", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有字段功能
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.Function> GetAllFunction()
        {
            try
            {
                // The query is deferred and runs when the caller enumerates it, so database errors
                // then surface in the caller, outside this catch.
                IQueryable<WriteSysEntity.DB.Function> s = DBContext.Function.Select(m => m);
                return s;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllFunction", className);
                throw ex;
            }
        }
    }
}
