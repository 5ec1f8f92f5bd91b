/*
 * Provides insert, update, delete and lookup operations for FunctionWord rows on a
 * WriteSysEntities context passed in by the caller. Writes go through the tracked entity and
 * finish with SaveChanges, whose count decides the bool result. Lookups return either a deferred
 * query filtered by FunctionTypeId or a single row by FunctionWordId. Because the context is
 * shared, a save here also commits changes other DAOs queued on it, and insert reports failures
 * differently from the other methods.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.FunctionDcument
{
    public class FunctionWordDao
    {
        private const string className = "FunctionWordDao";
        /// <summary>
        /// Supplied by the constructor and never replaced; all methods read and write through it.
        /// </summary>
        WriteSysEntities DBContext;
        public FunctionWordDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 字段功能词-单表

        /// <summary>
        /// 插入字段功能词
        /// </summary>
        /// <param name="m_ThemeType"></param>
        /// <returns></returns>
        public bool InsertFunctionWord(FunctionWord m_ThemeType)
        {
            try
            {
                DBContext.AddToFunctionWord(m_ThemeType);
                int result = DBContext.SaveChanges();
                // A count below 1 means SaveChanges wrote nothing; any positive count returns
                // true, even one caused by other pending changes on the shared context.
                if (result < 1)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this rethrows the inner exception when there is one and
                // writes nothing to the log. Callers see the underlying provider error rather than
                // the wrapping exception, or the original exception when it has no inner one.
                if (ex.InnerException == null)
                    throw;
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// 更新字段功能词
        /// </summary>
        /// <param name="m_ThemeType"></param>
        /// <returns></returns>
        public bool UpdateFunctionWord(FunctionWord m_ThemeType)
        {
            try
            {
                // The stored row is loaded and its six editable columns are overwritten from the
                // argument; FunctionWordId is used only to find the row, and First throws if it is
                // absent.
                FunctionWord orig = DBContext.FunctionWord.First(p => p.FunctionWordId == m_ThemeType.FunctionWordId);
                orig.FunctionTypeId = m_ThemeType.FunctionTypeId;
                orig.FunctionWordText = m_ThemeType.FunctionWordText;
                orig.Meaning = m_ThemeType.Meaning;
                orig.Mem = m_ThemeType.Mem;
                orig.Remark = m_ThemeType.Remark;
                orig.PartOfSpeech = m_ThemeType.PartOfSpeech;

                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunctionWord", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除字段功能词
        /// </summary>
        /// <param name="m_ThemeTypeId"></param>
        /// <returns></returns>
        public bool DeleteFunctionWord(int m_ThemeTypeId)
        {
            try
            {
                FunctionWord orig = DBContext.FunctionWord.First
                    (p => p.FunctionWordId == m_ThemeTypeId);
                // Marks the loaded entity for deletion; the DELETE is issued by SaveChanges below,
                // and a missing id has already thrown from First.
                DBContext.DeleteObject(orig);
                int result = DBContext.SaveChanges();
                if (result < 1)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunctionWord", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过功能类型 ID 获取字段功能词
        /// </summary>
        /// <param name="m_themeId"></param>
        /// <returns></returns>
        public IQueryable<FunctionWord> GetFunctionWordByFunctionTypeId(int m_themeId)
        {
            try
            {
                // Returns an unexecuted query that runs when enumerated, against this same
                // context; a type with no words yields an empty sequence rather than an error.
                IQueryable<FunctionWord> s = DBContext.FunctionWord.Where(m => m.FunctionTypeId == m_themeId);
                return s;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionWordByFunctionTypeId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 通过 ID 获取字段功能词
        /// </summary>
        /// <param name="m_Id"></param>
        /// <returns></returns>
        public FunctionWord GetFunctionWordById(int m_Id)
        {
            try
            {
                IQueryable<FunctionWord> sets = DBContext.FunctionWord.Where(m => m.FunctionWordId == m_Id);
                // First executes the query here, so an unknown id throws inside the try and is
                // logged before being rethrown; no null is returned.
                return sets.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetFunctionWordById", className);
                throw ex;
            }
        }
        #endregion
    }
}
