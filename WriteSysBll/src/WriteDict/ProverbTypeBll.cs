/*
 * Provides insert, update, delete and read operations for ProverbType records by forwarding each
 * call to ProverbTypeDao. A constructor sets a WriteSysEntities context once, either obtained from
 * DBContextManager or passed in by the caller. Every method builds a new Dao over that context and
 * returns its result. If the Dao throws, the message is logged through WriteSysLog with the method
 * name and className, and the method returns false for writes or null for reads.
 */
using System;
using System.Linq;
using WriteSysDao.WriteDict;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteDict
{
    public class ProverbTypeBll
    {
        /// <summary>
        /// Class label passed to WriteSysLog with every logged failure.
        /// </summary>
        private const string className = "ProverbTypeBll";
        /// <summary>
        /// Every Dao created by this class is handed this same context object.
        /// </summary>
        private WriteSysEntities DBContext;

        public ProverbTypeBll()
        {
            // Exceptions from GetDBContext are caught and dropped. Construction therefore does not
            // throw, and in that case DBContext stays null.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            { }
        }

        /// <param name="mDBContext"></param>
        public ProverbTypeBll(WriteSysEntities mDBContext)
        {
            // The caller's context is stored as is, with no null check, so this object can share
            // it with other business objects.
            this.DBContext = mDBContext;
        }

        public bool InsertProverbType(ProverbType m_ProverbType)
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                return brandDao.InsertProverbType(m_ProverbType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertProverbType", className);
                // A false result means either that the Dao reported failure or that an exception
                // was logged here; the caller cannot tell which.
                return false;
            }
        }

        public bool UpdateProverbType(ProverbType m_ProverbType)
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                return brandDao.UpdateProverbType(m_ProverbType);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateProverbType", className);
                return false;
            }
        }

        public bool DeleteProverbType(int m_ProverbTypeId)
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                return brandDao.DeleteProverbType(m_ProverbTypeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProverbType", className);
                return false;

            }
        }
        public ProverbType GetProverbTypeById(int m_ProverbTypeId)
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                return brandDao.GetProverbTypeById(m_ProverbTypeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProverbTypeById", className);
                // Null can come from this catch or from the Dao itself, so on its own it does not
                // show that the id is missing.
                return null;
            }
        }

        public IQueryable<ProverbType> GetAllProverbType()
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                // The Dao's IQueryable is returned as is. If it runs lazily, errors raised while
                // the caller enumerates it happen outside this try and are not logged here.
                return brandDao.GetAllProverbType();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProverbType", className);
                return null;
            }
        }

        public IQueryable<ProverbType> GetAllProverbTypeByWord(string KeyWord)
        {
            try
            {
                ProverbTypeDao brandDao = new ProverbTypeDao(this.DBContext);
                // KeyWord is passed through unchanged. How a null or empty word is matched is
                // decided by ProverbTypeDao.
                return brandDao.GetAllProverbTypeByWord(KeyWord);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProverbTypeByWord", className);
                return null;
            }
        }
    }
}
