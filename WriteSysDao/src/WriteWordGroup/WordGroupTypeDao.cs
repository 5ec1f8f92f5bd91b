/*
 * Maintains WordGroupType rows, each an id plus a name, through one Entity Framework object
 * context. Every operation logs a caught exception with its method name and rethrows it. Each
 * write reports success only when SaveChanges counts at least one written entry. A lookup that
 * misses throws from First, while GetAllWordGroupType returns an unexecuted query.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;


namespace WriteSysDao.WriteWordGroup
{
    public  class WordGroupTypeDao
    {
        private const string className = "WordGroupTypeDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// Gets the context from DBContextManager. Any exception is dropped and DBContext stays
        /// null, so each later method fails on first use and logs it.
        /// </summary>
        public WordGroupTypeDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Accepts an existing context so that this DAO tracks the same entities as other DAOs
        /// given that context.
        /// </summary>
        public WordGroupTypeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public bool InsertWordGroupType(WordGroupType m_WordGroupType)
        {
            try
            {
                DBContext.AddToWordGroupType(m_WordGroupType);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordGroupType", className);
                throw ex;
            }
        }

        /// <summary>
        /// Only WordGroupTypeName is copied onto the tracked row found by WordGroupTypeId. A
        /// missing id throws from First before anything is saved.
        /// </summary>
        public bool UpdateWordGroupType(WordGroupType m_WordGroupType)
        {
            try
            {
                var WordGroupType = DBContext.WordGroupType.First(p => p.WordGroupTypeId == m_WordGroupType.WordGroupTypeId);
                WordGroupType.WordGroupTypeName = m_WordGroupType.WordGroupTypeName;
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordGroupType", className);
                throw ex;
            }
        }

        /// <summary>
        /// DeleteObject needs a tracked entity, so the row is loaded first and SaveChanges then
        /// issues the delete.
        /// </summary>
        public bool DeleteWordGroupType(int m_WordGroupTypeId)
        {
            try
            {
                var WordGroupType = DBContext.WordGroupType.First(p => p.WordGroupTypeId == m_WordGroupTypeId);
                DBContext.DeleteObject(WordGroupType);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordGroupType", className);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the single row with this id. When none exists, First throws, and the exception
        /// is logged and rethrown.
        /// </summary>
        public WordGroupType GetWordGroupTypeById(int m_WordGroupTypeId)
        {
            try
            {
                var list = from m in DBContext.WordGroupType
                           where m.WordGroupTypeId == m_WordGroupTypeId
                           select m;
                WordGroupType m_WordGroupType = list.First();
                return m_WordGroupType;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupTypeById", className);
                throw ex;
            }
        }
        /// <summary>
        /// The query is not executed here, so enumeration errors surface in the caller, outside
        /// this catch block.
        /// </summary>
        public IQueryable<WordGroupType> GetAllWordGroupType()
        {
            try
            {
                var list = from m in DBContext.WordGroupType
                           select m;

                IQueryable<WordGroupType> WordGroupTypeList = list;
                return WordGroupTypeList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupType", className);
                throw ex;
            }
        }
    }
}
