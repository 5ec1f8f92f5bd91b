/*
 * Manages TeachExerSection records, keyed by their own ID or by an exercise ID, by delegating
 * every operation to TeachExerSectionDao. Each call builds a new DAO over the DBContext chosen at
 * construction, so all methods of one instance act on the same context. Exceptions are caught in
 * each method, logged with the method name, and turned into false or null. The two delete methods
 * differ in scope: one removes a single row by its ID, the other removes whatever the DAO matches
 * for an exercise ID.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
    public class TeachExerSectionBll
    {
        /// <summary>
        /// Class label sent with every log entry from this class.
        /// </summary>
        private const string className = "TeachExerSectionBll";

        /// <summary>
        /// Context shared by every DAO this instance creates. It is null if the default
        /// constructor's lookup fails.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public TeachExerSectionBll()
        {
            // The exception is swallowed, so construction never fails. Afterwards, every DAO
            // receives a null context.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the caller's context unchanged, including null.
        /// </summary>
        public TeachExerSectionBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入作文段落分句分析结果信息
        /// </summary>
        /// <param name="m_TeachExerSection">作文段落分句分析结果实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool InsertTeachExerSection(TeachExerSection m_TeachExerSection)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // false covers any caught exception as well as a false result from the DAO.
                bool bRet = mTeachExerSectionDao.InsertTeachExerSection(m_TeachExerSection);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertTeachExerSection", className);
                return false;
            }
        }

        /// <summary>
        /// 更新作文段落分句分析结果信息
        /// </summary>
        /// <param name="m_TeachExerSection">作文段落分句分析结果实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool UpdateTeachExerSection(TeachExerSection m_TeachExerSection)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // The entity is forwarded as is. Which fields get written is decided by the DAO.
                bool bRet = mTeachExerSectionDao.UpdateTeachExerSection(m_TeachExerSection);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateTeachExerSection", className);
                return false;
            }
        }

        /// <summary>
        /// 删除作文段落分句分析结果信息
        /// </summary>
        /// <param name="m_TeachExerSectionId">作文段落分句分析结果ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteTeachExerSection(int m_TeachExerSectionId)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // Removes one row by its own ID. To clear every section of an exercise, use
                // DeleteTeachExerSectionByExerId.
                bool bRet = mTeachExerSectionDao.DeleteTeachExerSection(m_TeachExerSectionId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerSection", className);
                return false;
            }
        }

        /// <summary>
        /// 查询作文段落分句分析结果，根据ID号
        /// </summary>
        /// <param name="m_TeachExerSectionId">作文段落分句分析结果ID</param>
        /// <returns>TeachExerSection类的对象</returns>
        public TeachExerSection GetTeachExerSectionById(int m_TeachExerSectionId)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                TeachExerSection mTeachExerSection = mTeachExerSectionDao.GetTeachExerSectionById(m_TeachExerSectionId);
                // Returns null after a caught exception, so callers should check it.
                return mTeachExerSection;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetTeachExerSectionById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有作文段落分句分析结果
        /// </summary>
        /// <returns>TeachExerSection类列表</returns>
        public IQueryable<TeachExerSection> GetAllTeachExerSection()
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // Returns the DAO's unfiltered query. This layer does not enumerate it.
                IQueryable<WriteSysEntity.DB.TeachExerSection> mTeachExerSections = mTeachExerSectionDao.GetAllTeachExerSection();
                return mTeachExerSections;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerSection", className);
                return null;
            }
        }

        /// <summary>
        /// 通过作业ID查询作文段落分句分析结果，根据ID号
        /// </summary>
        /// <param name="exerId">作业id</param>
        /// <returns>TeachExerSection类的对象</returns>
        public IQueryable<TeachExerSection> GetAllTeachExerSectionByExerId(int exerId)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // Keyed on the exercise ID, unlike GetTeachExerSectionById. The query is returned
                // without being enumerated at this layer.
                return mTeachExerSectionDao.GetAllTeachExerSectionByExerId(exerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerSectionByExerId", className);
                // Returns null instead of an empty query, so callers must test the result first.
                return null;
            }
        }

        /// <summary>
        /// 删除作文段落分句分析结果信息
        /// </summary>
        /// <param name="m_TeachExerId">作业ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteTeachExerSectionByExerId(int m_TeachExerId)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // Passes the exercise ID to the DAO's bulk delete. The caller gets one flag for
                // the whole operation, not a count of rows removed.
                bool bRet = mTeachExerSectionDao.DeleteTeachExerSectionByExerId(m_TeachExerId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteTeachExerSectionByExerId", className);
                return false;
            }
        }



        /// <summary>
        /// 通过作业ID查询作文段落分句分析结果，根据ID号
        /// </summary>
        /// <param name="exerId">作业id</param>
        /// <returns>TeachExerSection类的对象</returns>
        public IQueryable<TeachExerSection> GetAllTeachExerSectionByTeachExerId(int exerId)
        {
            try
            {
                TeachExerSectionDao mTeachExerSectionDao = new TeachExerSectionDao(DBContext);
                // Calls a different DAO method than GetAllTeachExerSectionByExerId with the same
                // int argument. The two summaries match, so check the DAO for how their filters
                // differ before choosing one.
                return mTeachExerSectionDao.GetAllTeachExerSectionByTeachExerId(exerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTeachExerSectionByTeachExerId", className);
                // Returns null to mark a caught exception.
                return null;
            }
        }
    }
}
