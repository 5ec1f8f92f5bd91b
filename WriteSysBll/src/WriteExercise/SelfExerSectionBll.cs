/*
 * Wraps SelfExerSectionDao so callers can insert, update, delete and read SelfExerSection rows,
 * including all sections of one exercise. A constructor sets the WriteSysEntities context once,
 * either from DBContextManager or from the caller. A new Dao is built over that context in each
 * method. Exceptions from the Dao are logged via WriteSysLog with the method name and className.
 * After logging, writes return false and reads return null instead of throwing.
 */
using System;
using System.Linq;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
     public class SelfExerSectionBll
    {
        /// <summary>
        /// Class label given to WriteSysLog whenever a method catches an exception.
        /// </summary>
        private const string className="SelfExerSectionBll";
        /// <summary>
        /// Shared by every Dao this object creates; it is set only by the constructors.
        /// </summary>
        private WriteSysEntities DBContext;  

        public SelfExerSectionBll()
        {
            // Errors from GetDBContext are swallowed, so the object is still created, with
            // DBContext left null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public SelfExerSectionBll(WriteSysEntities mDBContext)
        {
            // Lets several business objects work over one context owned by the caller; no null
            // check is made.
            this.DBContext = mDBContext;
        }
       
        public bool InsertSelfExerSection(SelfExerSection m_SelfExerSection)
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(DBContext);                
                return SectionDao.InsertSelfExerSection(m_SelfExerSection);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerSection", className);
                // False therefore means either that the Dao reported failure or that an exception
                // was logged here.
                return false;
            }
        }

        public bool UpdateSelfExerSection(SelfExerSection m_SelfExerSection)
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(DBContext);
                return SectionDao.UpdateSelfExerSection(m_SelfExerSection);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerSection", className);
                return false;
            }
        }

        public bool DeleteSelfExerSection(int m_SelfExerSectionId)
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(DBContext);
                return SectionDao.DeleteSelfExerSection(m_SelfExerSectionId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerSection", className);
                return false;
            }
        }
        public SelfExerSection GetSelfExerSectionById(int m_SelfExerSectionId)
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(this.DBContext);
                return SectionDao.GetSelfExerSectionById(m_SelfExerSectionId);
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerSectionById", className);
                // Null can come from this catch or from the Dao itself, so it does not by itself
                // mean the id was not found.
                return null;
            }
        }

        public IQueryable<SelfExerSection> GetAllSelfExerSection()
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(this.DBContext);
                // If the returned query is deferred, errors during the caller's enumeration fall
                // outside this try and go unlogged.
                return SectionDao.GetAllSelfExerSection();
            }
            catch(Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerSection", className);
                return null;
            }
        }

        public IQueryable<SelfExerSection> GetAllSelfExerSectionByExerId(int exerId)
        {
            try
            {
                SelfExerSectionDao SectionDao = new SelfExerSectionDao(this.DBContext);
                // exerId is passed straight through and the filtering by exercise happens in
                // SelfExerSectionDao. A failure yields null, as in the other reads.
                return SectionDao.GetAllSelfExerSectionByExerId(exerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerSectionByExerId", className);
                return null;
            }
        }
    }
}
