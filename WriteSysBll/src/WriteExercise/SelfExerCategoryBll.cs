/*
 * Handles the categories of self exercises through SelfExerCategoryDao: insert, update, delete,
 * fetch by id, fetch all, and fetch all linked to one self exercise. Each method builds a DAO on
 * the context held here and returns its result. Most methods log the exception message and return
 * false or null. The lookup by exercise id instead logs and rethrows, so its callers must handle
 * the exception themselves.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteExercise;

namespace WriteSysBll.WriteExercise
{
    public class SelfExerCategoryBll
    {
        private const string className = "SelfExerCategoryBll";
        /// <summary>
        /// Context passed to each SelfExerCategoryDao. It stays null when the default constructor
        /// cannot obtain one.
        /// </summary>
        private WriteSysEntities DBContext;

        public SelfExerCategoryBll()
        {
            try
            {
                // Any exception is ignored, so the object is created with a null context in that
                // case.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public SelfExerCategoryBll(WriteSysEntities mDBContext)
        {
            // Stores the supplied context, letting this object share it with others created by the
            // caller.
            DBContext = mDBContext;
        }

        public bool InsertSelfExerCategory(SelfExerCategory m_SelfExerCategory)
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                // Returns the DAO's flag. False from the catch means an exception was logged.
                return mselfExerCategoryDao.InsertSelfExerCategory(m_SelfExerCategory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"InsertTheachExerCategory",className);
                return false;
            }
        }

        public bool UpdateSelfExerCategory(SelfExerCategory m_SelfExerCategory)
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                return mselfExerCategoryDao.UpdateSelfExerCategory(m_SelfExerCategory);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"UpdateSelfExerCategory",className);
                return false;
            }
        }

        public bool DeleteSelfExerCategory(int m_SelfExerCategoryId)
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                // Deletes one category by its own id; the handling of an unknown id lies with the
                // DAO.
                return mselfExerCategoryDao.DeleteSelfExerCategory(m_SelfExerCategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"DeleteSelfExerCategory",className);
                return false;
            }
        }

        public SelfExerCategory GetSelfExerCategoryById(int m_SelfExerCategoryId)
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                // Null is returned both when the DAO returns null and when it throws.
                return mselfExerCategoryDao.GetSelfExerCategoryById(m_SelfExerCategoryId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"GetSelfExerCategoryById",className);
                return null;
            }
        }

        public IQueryable<SelfExerCategory> GetAllSelfExerCategory()
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                // Returns every category. Use GetAllSelfExerCategoryByExerId to keep only those of
                // one self exercise.
                return mselfExerCategoryDao.GetAllSelfExerCategory();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"GetAllSelfExerCategory",className);
                return null;
            }
        }

        public IQueryable<SelfExerCategory> GetAllSelfExerCategoryByExerId(int selfExerId)
        {
            try
            {
                SelfExerCategoryDao mselfExerCategoryDao = new SelfExerCategoryDao(DBContext);
                // Filters categories by the owning self exercise id.
                return mselfExerCategoryDao.GetAllSelfExerCategoryByExerId(selfExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message,"GetAllSelfExerCategoryByExerId",className);
                // Unlike the other methods, this one rethrows after logging, so callers see the
                // failure as an exception rather than a null.
                throw ex;
            }
        }
    }
}
