/*
 * Wraps WriteFormatDao so callers can create, change, delete and query WriteFormat records without
 * exceptions reaching them. A WriteSysEntities context is obtained once, from DBContextManager or
 * the caller, and each method builds a new DAO over it. Results pass through unchanged, while
 * exceptions are logged by message with the method name and className and turned into false or
 * null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteSkill;
using WriteSysUtil;


namespace WriteSysBll.WriteSkill
{
    public class WriteFormatBll
    {
        const string className = "WriteFormatBll";
        WriteSysEntities DBContext;

        /// <summary>
        /// A failed GetDBContext is ignored, leaving DBContext null.
        /// </summary>
        public WriteFormatBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }
        /// <summary>
        /// Stores the caller's context so this object and others built with it work on one context.
        /// </summary>
        public WriteFormatBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }

        public bool InsertWriteFormat(WriteFormat m_WriteFormat)
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.InsertWriteFormat(m_WriteFormat);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWriteFormat", className);
                return false;
            }
        }

        public bool UpdateWriteFormat(WriteFormat m_WriteFormat)
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.UpdateWriteFormat(m_WriteFormat);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWriteFormat", className);
                return false;
            }
        }

        /// <summary>
        /// false is returned both when the DAO reports failure and when an exception is caught.
        /// </summary>
        public bool DeleteWriteFormat(int m_WriteFormatId)
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.DeleteWriteFormat(m_WriteFormatId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWriteFormat", className);
                return false;
            }
        }

        public WriteFormat GetWriteFormatById(int m_WriteFormatId)
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.GetWriteFormatById(m_WriteFormatId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWriteFormatById", className);
                return null;
            }
        }

        /// <summary>
        /// The IQueryable is not enumerated here, so database errors that arise during the caller's
        /// enumeration bypass this catch.
        /// </summary>
        public IQueryable<WriteFormat> GetAllWriteFormat()
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.GetAllWriteFormat();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWriteFormat", className);
                return null;
            }
        }

        /// <summary>
        /// Both strings go to the DAO in the order content, then description; how empty or null
        /// values affect the match is decided by the DAO.
        /// </summary>
        public IQueryable<WriteFormat> GetWriteFormatByStringCondition(string m_Content, string m_Desc)
        {
            try
            {
                WriteFormatDao writeFormatDao = new WriteFormatDao(DBContext);
                return writeFormatDao.GetWriteFormatByStringCondition(m_Content,m_Desc);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWriteFormatByStringCondition", className);
                return null;
            }
        }

    }
}
