/*
 * Gives business-layer operations on student exercise section records: insert, update, delete by
 * id, by teacher exercise id or by student exercise id, lookup by id, and a query over all rows.
 * Every method creates a StuExerSectionDao over the instance's entity context and forwards the
 * call. On exception it logs the message with the method and class names and returns false for
 * writes or null for reads. The context is fetched from DBContextManager or injected; if fetching
 * it fails, the error is swallowed and the context stays null for every later DAO.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using System.Data.Entity;
using WriteSysDao.WriteExercise;

namespace WriteSysBll.WriteExercise
{
    public class StuExerSectionBll
    {
        #region 初始化
        /// <summary>
        /// Class tag passed to every log entry so messages can be traced to this class.
        /// </summary>
        private const string className = "StuExerSectionBll";
        /// <summary>
        /// Shared by all DAOs this instance creates; injecting one context into several business
        /// objects lets them operate on the same context.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StuExerSectionBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public StuExerSectionBll(WriteSysEntities mDBContext)
        {
            // Stores the given context as is, with no null check.
            this.DBContext = mDBContext;
        }
        #endregion

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="m_StuExerSection"></param>
        /// <returns></returns>
        public bool InsertStuExerSection(WriteSysEntity.DB.StuExerSection m_StuExerSection)
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // Returns the DAO's own result. false is also returned, after logging, if the DAO
                // throws, so false alone does not tell which happened.
                return m_dao.InsertStuExerSection(m_StuExerSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSection", StuExerSectionBll.className);
                return false;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_StuExerSection"></param>
        /// <returns></returns>
        public bool UpdateStuExerSection(WriteSysEntity.DB.StuExerSection m_StuExerSection)
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // Only ex.Message is logged, which drops the stack trace; the method name passed
                // here is the key for finding the entry.
                return m_dao.UpdateStuExerSection(m_StuExerSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerSection", StuExerSectionBll.className);
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="m_StuExerSectionId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSection(Int32 m_StuExerSectionId)
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // Deletes by primary id; an id with no row is handled by the DAO, whose bool is
                // passed through.
                return m_dao.DeleteStuExerSection(m_StuExerSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSection", StuExerSectionBll.className);
                return false;
            }
        }

        /// <summary>
        /// 通过Id查找
        /// </summary>
        /// <param name="m_StuExerSectionId"></param>
        /// <returns></returns>
        public WriteSysEntity.DB.StuExerSection GetStuExerSectionById(Int32 m_StuExerSectionId)
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // null may mean the DAO threw; the exception is logged and not rethrown.
                return m_dao.GetStuExerSectionById(m_StuExerSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSectionById", StuExerSectionBll.className);
                return null;
            }
        }

        /// <summary>
        /// 查找所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<WriteSysEntity.DB.StuExerSection> GetAllStuExerSection()
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // The queryable goes back to the caller, so errors raised when it is enumerated
                // later happen outside this try and are neither caught nor logged here.
                return m_dao.GetAllStuExerSection();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSection", StuExerSectionBll.className);
                return null;
            }
        }

        /// <summary>
        /// 删除练习中修改部分
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSectionByTeachExerId(int m_TeachExerId)
        {
            try
            {

                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // Removes sections by teacher exercise id; the DAO decides which rows match that
                // id.
                return m_dao.DeleteStuExerSectionByTeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSectionByTeachExerId", StuExerSectionBll.className);
                return false;
            }
        }

        /// <summary>
        /// 删除学生某一练习部分
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerSection_StuExerId(int m_StuExerId)
        {
            try
            {
                StuExerSectionDao m_dao = new StuExerSectionDao(this.DBContext);
                // Deletes by student exercise id, the counterpart of the teacher exercise delete
                // above; the DAO's bool is passed through.
                return m_dao.DeleteStuExerSection_StuExerId(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSection_StuExerId", StuExerSectionBll.className);
                return false;
            }
        }

    }
}
