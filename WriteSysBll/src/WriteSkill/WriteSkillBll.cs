/*
 * Exposes WriteSkill records to callers by delegating each operation to a WriteSkillDao built on
 * this instance's DBContext. The context comes either from DBContextManager in the parameterless
 * constructor or from the caller. It stays fixed for the instance's lifetime because only the
 * constructors assign it. Every method catches all exceptions, logs the message through
 * WriteSysLog.PrintLog with the method name, and returns false or null in place of a result.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSkill;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteSkill
{
    public class WriteSkillBll
    {
        private const string className = "WriteSkillBll";
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        /// <summary>
        /// Swallows any exception from GetDBContext, so construction succeeds even without a
        /// context and later calls pass null to the DAO.
        /// </summary>
        public WriteSkillBll()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores the supplied context as is, so several business objects can work through one
        /// context.
        /// </summary>
        public WriteSkillBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        public bool InsertWriteSkill(WriteSysEntity.DB.WriteSkill m_WriteSkill)
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSkillDao(DBContext);
                return mDao.InsertWriteSkill(m_WriteSkill);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertWriteSkill", className);
                return false;
            }
        }


        public bool UpdateWriteSkill(WriteSysEntity.DB.WriteSkill m_WriteSkill)
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSysDao.WriteSkill.WriteSkillDao(DBContext);

                return mDao.UpdateWriteSkill(m_WriteSkill);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateWriteSkill", className);
                return false;
            }
        }

        /// <summary>
        /// False covers both a failed DAO delete and an exception thrown during it.
        /// </summary>
        public bool DeleteWriteSkill(int m_WriteSkillId)
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSysDao.WriteSkill.WriteSkillDao(DBContext);
                return mDao.DeleteWriteSkill(m_WriteSkillId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteWriteSkill", className);
                return false;
            }
        }

        public WriteSysEntity.DB.WriteSkill GetWriteSkillById(int m_WriteSkillId)
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSysDao.WriteSkill.WriteSkillDao(DBContext);
                return mDao.GetWriteSkillById(m_WriteSkillId);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetWriteSkillById", className);
                return null;
            }
        }

        /// <summary>
        /// A null return signals an exception while obtaining the query; if the query is deferred,
        /// later database errors surface where the caller enumerates it.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.WriteSkill> GetAllWriteSkill()
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSysDao.WriteSkill.WriteSkillDao(DBContext);
                return mDao.GetAllWriteSkill();
            }
            catch (System.Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllWriteSkill", className);
                return null;
            }
        }

        /// <summary>
        /// Both title and content strings go to the DAO unchanged; how empty or null values are
        /// treated in the filter is left to the DAO.
        /// </summary>
        public IQueryable<WriteSysEntity.DB.WriteSkill> GetWriteSkillByStringCondition(string m_Title, string m_Content)
        {
            try
            {
                WriteSysDao.WriteSkill.WriteSkillDao mDao = new WriteSysDao.WriteSkill.WriteSkillDao(DBContext);
                return mDao.GetWriteSkillByStringCondition(m_Title, m_Content);
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetWriteSkillByStringCondition", className);
                return null;
            }
        }
    }


}
