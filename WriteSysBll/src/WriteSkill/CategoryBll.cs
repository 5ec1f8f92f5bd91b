/*
 * Wraps CategoryDao for Category rows: insert, update, delete, get by Id and list all. The context
 * comes from DBContextManager or from the caller. Each method builds a Dao on it and swaps any
 * exception for a logged false or null.
 */
using System;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysDao.WriteSkill;
using WriteSysUtil;

namespace WriteSysBll.WriteSkill
{
    public class CategoryBll
    {
        private const string className = "CategoryBll";
        private WriteSysEntities DBContext;
        /// <summary>
        /// Fetches the shared context; a thrown exception is dropped and DBContext remains null.
        /// </summary>
        public CategoryBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Takes the caller's context so category work joins the caller's other operations on that
        /// instance.
        /// </summary>
        public CategoryBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertCategory(Category m_Category)
        {
            try
            {
                // New Dao per call; the Dao decides how a duplicate or invalid category is
                // handled.
                CategoryDao TestEc = new CategoryDao(DBContext);
                return TestEc.InsertCategory(m_Category);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertCategory", className);

                return false;
            }
        }

        public bool UpdateCategory(Category m_Category)
        {
            try
            {
                CategoryDao TestEc = new CategoryDao(DBContext);
                return TestEc.UpdateCategory(m_Category);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateCategory", className);

                return false;
            }
        }

        public bool DeleteCategory(int m_CategoryId)
        {
            try
            {
                CategoryDao TestEc = new CategoryDao(DBContext);
                return TestEc.DeleteCategory(m_CategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteCategory", className);

                return false;
            }
        }

        public Category GetCategoryById(int m_CategoryId)
        {
            try
            {
                CategoryDao TestEc = new CategoryDao(DBContext);
                // Returns one Category by Id, or null on an exception.
                return TestEc.GetCategoryById(m_CategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCategoryById", className);

                return null;
            }
        }

        public IQueryable<Category> GetAllCategory()
        {
            try
            {
                CategoryDao TestEc = new CategoryDao(DBContext);
                // Returns every Category as a query; if it is deferred, enumeration errors fall
                // outside this catch.
                return TestEc.GetAllCategory();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllCategory", className);

                // Null instead of an empty query, so callers must check before use.
                return null;
            }
        }
    }
}
