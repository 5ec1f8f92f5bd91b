/*
 * Business layer for SelfExerContentSection records, with insert, update, delete, get-by-ID and
 * get-all. Each call wraps a new SelfExerContentSectionDao around the shared DBContext and returns
 * what the DAO returns. On an exception it writes the message, method name and className to
 * WriteSysLog and returns false for writes or null for reads. Callers learn only success or
 * failure; error details exist only in the log.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;


namespace WriteSysBll.WriteExercise
{
    /// <summary>
    /// 模块功能：本类处理自查自改文章的业务逻辑
    /// </summary>
    public class SelfExerContentSectionBll
    {
        private const String className = "SelfExerContentSectionBll";
        /// <summary>
        /// Assigned by one of the two constructors and reused by every DAO created in this class.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public SelfExerContentSectionBll()
        {
            // Errors from DBContextManager are swallowed with no log entry, so DBContext is null
            // if GetDBContext throws.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public SelfExerContentSectionBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // The supplied context is stored as is, with no null check, and used by every later
            // call.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入一条自查自改文章
        /// </summary>
        /// <param name="m_SelfExerContentSection">自查自改文章对象</param>
        /// <returns>插入成功or失败</returns>
        public Boolean InsertSelfExerContentSection(SelfExerContentSection m_SelfExerContentSection)
        {
            try
            {
                // Each operation builds its own DAO; nothing besides DBContext is shared between
                // operations.
                SelfExerContentSectionDao selfExerContentSectionDao = new SelfExerContentSectionDao(this.DBContext);
                return selfExerContentSectionDao.InsertSelfExerContentSection(m_SelfExerContentSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSelfExerContentSection", className);
                // Insert, update and delete all map an exception to false, the same value a DAO
                // may return for an unsuccessful write.
                return false;
            }
        }

        /// <summary>
        /// 更新一条自查自改文章
        /// </summary>
        /// <param name="m_SelfExerContentSection">自查自改文章对象</param>
        /// <returns>更新成功or失败</returns>
        public Boolean UpdateSelfExerContentSection(SelfExerContentSection m_SelfExerContentSection)
        {
            try
            {
                SelfExerContentSectionDao selfExerContentSectionDao = new SelfExerContentSectionDao(this.DBContext);
                return selfExerContentSectionDao.UpdateSelfExerContentSection(m_SelfExerContentSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSelfExerContentSection", className);
                return false;
            }
        }

        /// <summary>
        /// 删除一条自查自改文章
        /// </summary>
        /// <param name="m_SelfExerContentSectionId">自查自改文章ID</param>
        /// <returns>删除成功or失败</returns>
        public Boolean DeleteSelfExerContentSection(int m_SelfExerContentSectionId)
        {
            try
            {
                SelfExerContentSectionDao selfExerContentSectionDao = new SelfExerContentSectionDao(this.DBContext);
                return selfExerContentSectionDao.DeleteSelfExerContentSection(m_SelfExerContentSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSelfExerContentSection", className);
                return false;
            }
        }

        /// <summary>
        /// 根据自查自改文章ID获取一条自查自改文章数据对象
        /// </summary>
        /// <param name="m_SelfExerContentSectionId">自查自改文章ID</param>
        /// <returns>自查自改文章对象</returns>
        public SelfExerContentSection GetSelfExerContentSectionById(int m_SelfExerContentSectionId)
        {
            try
            {
                SelfExerContentSectionDao selfExerContentSectionDao = new SelfExerContentSectionDao(this.DBContext);
                // A null return cannot be told apart from a DAO that found no section with this
                // ID.
                return selfExerContentSectionDao.GetSelfExerContentSectionById(m_SelfExerContentSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSelfExerContentSectionById", className);
                // Only ex.Message is logged here, not the stack trace.
                return null;
            }
        }

        /// <summary>
        /// 返回所有自查自改文章
        /// </summary>
        /// <returns>自查自改文章链表</returns>
        public IQueryable<SelfExerContentSection> GetAllSelfExerContentSection()
        {
            try
            {
                SelfExerContentSectionDao selfExerContentSectionDao = new SelfExerContentSectionDao(this.DBContext);
                // A lazily evaluated query would surface database errors only when the caller
                // enumerates it, outside this handler.
                return selfExerContentSectionDao.GetAllSelfExerContentSection();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSelfExerContentSection", className);
                return null;
            }
        }
    }
}
