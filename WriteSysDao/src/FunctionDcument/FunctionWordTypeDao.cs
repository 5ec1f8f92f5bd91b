/*
 * Stores, edits, removes and looks up FunctionWordType rows through an Entity Framework object
 * context that the caller supplies and that every method shares. The write methods stage a change
 * on the context and call SaveChanges right away. They report success as whether at least one
 * entry was written. Update and delete first load the tracked row by its FunctionWordTypeId, so
 * that row must already exist. Failures are logged with the method and class name and then
 * rethrown to the caller.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.FunctionDcument
{
    public class FunctionWordTypeDao
    {
        #region "字段定义和初始化"

        /// <summary>
        /// Passed to the log on each failure so that entries name this class.
        /// </summary>
        private const string className = "FunctionWordTypeDao";
        /// <summary>
        /// Shared by all methods. SaveChanges commits every pending change on this context,
        /// including changes staged elsewhere on the same instance.
        /// </summary>
        private WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext"></param>
        public FunctionWordTypeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #endregion

        #region "插入新记录方法"

        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <returns></returns>
        public bool InsertFunctionWordType(FunctionWordType m_ThemeType)
        {
            try
            {//保存到数据库
                DBContext.AddToFunctionWordType(m_ThemeType); //调用添加方法
                //保存到数据库
                int queryResult = DBContext.SaveChanges();
                // SaveChanges returns the number of entries written, so a saved insert gives 1 or
                // more, and false means nothing reached the database.
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertFunctionWordType", className);
                throw e;
            }
        }

        #endregion

        #region "修改记录方法"

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <returns></returns>
        public bool UpdateFunctionWordType(FunctionWordType m_ThemeType)
        {
            // First throws when no row has the given id, and the catch logs and rethrows that
            // exception.
            try
            {
                //查询记录
                var result = (from p in DBContext.FunctionWordType
                              where (p.FunctionWordTypeId == m_ThemeType.FunctionWordTypeId)
                              select p).First<FunctionWordType>();

                // Only these two columns are copied onto the tracked row; any other field on the
                // argument is ignored.
                result.FunctionWordId = m_ThemeType.FunctionWordId;
                result.FunctionWordTypeText = m_ThemeType.FunctionWordTypeText;


                //保存到数据库
                int queryResult = DBContext.SaveChanges();
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateFunctionWordType", className);
                throw e;
            }
        }

        #endregion

        #region "删除记录方法"

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns></returns>
        public bool DeleteFunctionWordType(int m_ThemeTypeId)
        {
            // The row is loaded first so that DeleteObject receives a tracked entity; a missing id
            // makes First throw before anything is deleted.
            try
            {
                //查询记录
                var result = (from p in DBContext.FunctionWordType
                              where (p.FunctionWordTypeId == m_ThemeTypeId)
                              select p).First<FunctionWordType>();

                //保存到数据库
                DBContext.DeleteObject(result);
                int queryResult = DBContext.SaveChanges();
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteFunctionWordType", className);
                throw e;
            }
        }

        #endregion

        #region "查询类型词方法"

        /// <summary>
        /// 按词ID查询类型词
        /// </summary>
        /// <returns></returns>
        public IQueryable<FunctionWordType> GetFunctionTypeByWordId(int m_themeId)
        {
            // Filters on the parent FunctionWordId, not on the type's own id. The query runs only
            // when the caller enumerates it, so database errors surface there rather than in this
            // catch.
            try
            {
                //查询记录
                var result = from m in DBContext.FunctionWordType where (m.FunctionWordId == m_themeId) select m;

                return result;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetFunctionTypeByWordId", className);
                throw e;
            }
        }

        #endregion

    }
}
