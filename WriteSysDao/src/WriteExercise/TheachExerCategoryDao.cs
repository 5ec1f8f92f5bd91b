/*
 * Reads and writes TheachExerCategory rows, each pairing a teacher exercise id with a category id,
 * through an Entity Framework context that the caller supplies. Writes report whether SaveChanges
 * stored any row. Every failure is logged with the method name and thrown again, and id lookups
 * throw when nothing matches.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 任务作文所属类别（TheachExerCategory）的数据访问
    /// </summary>
    public class TheachExerCategoryDao
    {
        private static string className = "TheachExerCategoryDao";
        WriteSysEntities DBContext;
        public TheachExerCategoryDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertTheachExerCategory(TheachExerCategory m_TheachExerCategory)
        {
            try
            {
                DBContext.AddToTheachExerCategory(m_TheachExerCategory);
                // SaveChanges also flushes any other pending change in the shared context, and any
                // of those counts towards the true result.
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertTheachExerCategory", className);
                throw e;
            }
        }

        /// <summary>
        /// 按ID找到记录，复制各字段后保存
        /// </summary>
        public bool UpdateTheachExerCategory(TheachExerCategory m_TheachExerCategory)
        {
            try
            {
                // Only the two link ids are copied; the row is found by its own id, so a missing
                // id throws from First.
                TheachExerCategory result = DBContext.TheachExerCategory.First(p => p.TheachExerCategoryId == m_TheachExerCategory.TheachExerCategoryId);
                result.TheachExerId = m_TheachExerCategory.TheachExerId;
                result.CategoryId = m_TheachExerCategory.CategoryId;
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateTheachExerCategory", className);
                throw e;
            }
        }

        public bool DeleteTheachExerCategory(int m_TheachExerCategoryId)
        {
            try
            {
                // Fetches the row first because DeleteObject needs a tracked entity; a missing id
                // throws InvalidOperationException.
                TheachExerCategory result = DBContext.TheachExerCategory.First(p => p.TheachExerCategoryId == m_TheachExerCategoryId);
                DBContext.DeleteObject(result);
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTheachExerCategory", className);
                throw e;
            }
        }

        public TheachExerCategory GetTheachExerCategoryById(int m_TheachExerCategoryId)
        {
            try
            {
                return DBContext.TheachExerCategory.First(p => p.TheachExerCategoryId == m_TheachExerCategoryId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTheachExerCategoryById", className);
                throw e;
            }
        }

        public IQueryable<TheachExerCategory> GetAllTheachExerCategory()
        {
            try
            {
                // Deferred query, run only when the caller enumerates it, outside this try.
                return DBContext.TheachExerCategory.Select(m => m);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTheachExerCategory", className);
                throw e;
            }
        }

        public IQueryable<TheachExerCategory> GetAllTheachExerCategoryByExerId(int ExerId)
        {
            try
            {
                // Gives every category link of one exercise; an exercise with none yields an empty
                // sequence, not an error.
                return DBContext.TheachExerCategory.Where(m => m.TheachExerId == ExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTheachExerCategoryByExerId", className);
                throw e;
            }
        }
    }
}
