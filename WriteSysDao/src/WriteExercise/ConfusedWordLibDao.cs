/*
 * Manages ConfusedWordLib rows, keyed by ConfusedWordId, through one Entity Framework object
 * context. Each method logs a caught exception under its own name and rethrows it. Writes are
 * committed by SaveChanges and count as success when at least one entry is written. Reads return
 * either one row through First or an unexecuted IQueryable for the caller to filter or enumerate.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;


namespace WriteSysDao.WriteExercise
{
    public  class ConfusedWordLibDao
    {
        private const string className = "ConfusedWordLibDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// Gets the context from DBContextManager. A failure is swallowed and leaves DBContext
        /// null, so later calls throw inside their own try blocks.
        /// </summary>
        public ConfusedWordLibDao()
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
        /// Allows several DAOs to share one context and its tracked entities.
        /// </summary>
        public ConfusedWordLibDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        public bool InsertConfusedWordLib(ConfusedWordLib m_ConfusedWordLib)
        {
            try
            {
                DBContext.AddToConfusedWordLib(m_ConfusedWordLib);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertConfusedWordLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// Persists whatever changes are already pending on entities this context tracks, such as a
        /// row loaded through GetConfusedWordLibById and then edited. With nothing pending,
        /// SaveChanges returns 0 and the method returns false.
        /// </summary>
        public bool UpdateConfusedWordLib(ConfusedWordLib m_ConfusedWordLib)
        {
            try
            {               
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateConfusedWordLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// The row is loaded first because DeleteObject needs a tracked entity. An unknown id
        /// throws from First before anything is deleted.
        /// </summary>
        public bool DeleteConfusedWordLib(int m_ConfusedWordLibId)
        {
            try
            {
                var confusedwordlib = DBContext.ConfusedWordLib.First(p => p.ConfusedWordId == m_ConfusedWordLibId);
                DBContext.DeleteObject(confusedwordlib);
                int i = DBContext.SaveChanges();
                if (i >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteConfusedWordLib", className);
                throw ex;
            }
        }

        public ConfusedWordLib GetConfusedWordLibById(int m_ConfusedWordLibId)
        {
            try
            {
                var list = from m in DBContext.ConfusedWordLib
                           where m.ConfusedWordId == m_ConfusedWordLibId
                           select m;
                var m_ConfusedWordLib = list.First();
                return m_ConfusedWordLib;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetConfusedWordLibById", className);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the whole table as a deferred query, so callers can add filters that still run
        /// in the database.
        /// </summary>
        public IQueryable<ConfusedWordLib> GetAllConfusedWordLib()
        {
            try
            {
                var list = from m in DBContext.ConfusedWordLib
                           select m;

                IQueryable<ConfusedWordLib> ConfusedWordLibList = list;
                return ConfusedWordLibList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllConfusedWordLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// Trim is applied to the stored Word inside the SQL, but not to the parameter. A stored "
        /// apple" matches "apple", while an argument of " apple" matches nothing.
        /// </summary>
        public IQueryable<ConfusedWordLib> GetAllConfusedWordLibByWord(string word)
        {
            try
            {
                var list = from m in DBContext.ConfusedWordLib
                           where m.Word.Trim() == word
                           select m;

                IQueryable<ConfusedWordLib> ConfusedWordLibList = list;
                return ConfusedWordLibList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllConfusedWordLibByWord", className);
                throw ex;
            }
        }
    }
}
