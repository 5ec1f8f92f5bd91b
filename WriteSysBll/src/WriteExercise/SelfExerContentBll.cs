/*
 * Business-layer wrapper around SelfExerContentDao for SelfExerContent records. It covers insert,
 * update, delete by row id or by self-exercise id, lookup by id, and queries for all records or
 * for one user id. The context comes from DBContextManager or from the constructor argument. Each
 * method creates a SelfExerContentDao on that context and forwards the call. Exceptions are logged
 * with the method name and this class name, then mapped to false for writes or null for reads.
 */
using System;
namespace WriteSysBll.WriteExercise
{
	public class SelfExerContentBll
	{
		#region ！！！！！！！属性！！！！！！！
		/// <summary>
		/// Passed to PrintLog to name this class in log entries.
		/// </summary>
		private const string className = "SelfExerContentBll";
		/// <summary>
		/// The single context every DAO in this class is built on; set only in a constructor.
		/// </summary>
		private WriteSysEntity.DB.WriteSysEntities DBContext;
		#endregion

		#region ！！！！！！！构造函数！！！！！！！
		public SelfExerContentBll()
		{
			try
			{
				DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
			}
			catch (Exception e)
			{
			}
		}
        /// <summary>
        /// Accepts a context from the caller, so content written here can go through the same
        /// context as work done by other business objects built with it. It is stored without
        /// checks.
        /// </summary>
        public SelfExerContentBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
		{
            DBContext = mDBContext;
		}
		#endregion

		#region ！！！！！！！方法！！！！！！！
        #region  自由创作题目 增、删、改、查 方法

        /// <summary>
        /// 插入自由创作内容对象
        /// </summary>
        /// <param name="m_SelfExerContent">自由创作内容对象</param>
        /// <returns>处理结果</returns>
        public bool InsertSelfExerContent(WriteSysEntity.DB.SelfExerContent m_SelfExerContent)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // The DAO's result is returned directly; an exception is logged and reported as
                // false.
                return m_SelfExerContentDao.InsertSelfExerContent(m_SelfExerContent);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertSelfExerContent", className);
                return false;
            }
        }

        /// <summary>
        /// 更新自由创作内容对象
        /// </summary>
        /// <param name="m_SelfExerContent">自由创作内容对象</param>
        /// <returns>处理结果</returns>
        public bool UpdateSelfExerContent(WriteSysEntity.DB.SelfExerContent m_SelfExerContent)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                return m_SelfExerContentDao.UpdateSelfExerContent(m_SelfExerContent);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "UpdateSelfExerContent", className);
                return false;
            }
        }

        /// <summary>
        /// 删除自由创作内容对象
        /// </summary>
        /// <param name="m_SelfExerContentId">要删除的自由创作内容对象的ID</param>
        /// <returns>处理结果</returns>
        public bool DeleteSelfExerContent(int m_SelfExerContentId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // Deletes one row by its own id. Use DeleteSelfExerContentBySelfExerId to remove
                // by the parent self-exercise id instead.
                return m_SelfExerContentDao.DeleteSelfExerContent(m_SelfExerContentId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteSelfExerContent", className);
                return false;
            }
        }

        /// <summary>
        /// 根据selfexercontrol的id获得数据集然后执行删除
        /// </summary>
        /// <param name="m_SelfExerId">自由创作的ID</param>
        /// <returns>处理结果</returns>
        public bool DeleteSelfExerContentBySelfExerId(int m_SelfExerId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // The id here is the self-exercise id, not a content id. The DAO looks up the
                // matching content set and deletes it, and its bool is passed back.
                return m_SelfExerContentDao.DeleteSelfExerContentBySelfExerId(m_SelfExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteSelfExerContentBySelfExerId", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取自由创作内容对象
        /// </summary>
        /// <param name="m_SelfExerContentId">自由创作内容ID</param>
        /// <returns>自由创作内容对象</returns>
        public WriteSysEntity.DB.SelfExerContent GetSelfExerContentById(int m_SelfExerContentId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // Null can mean a caught exception or, depending on the DAO, no row with this id.
                return m_SelfExerContentDao.GetSelfExerContentById(m_SelfExerContentId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetSelfExerContentById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有自由创作内容模板对象
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.SelfExerContent> GetAllSelfExerContent()
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // An unfiltered query over all content. If it is deferred, it runs only when the
                // caller enumerates it, outside this try.
                return m_SelfExerContentDao.GetAllSelfExerContent();
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllSelfExerContent", className);
                return null;
            }
        }

        /// <summary>
        /// 根据userid查询所有自由创作内容模板对象
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.SelfExerContent> GetAllSelfExerContentByUserId(int UserId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerContentDao m_SelfExerContentDao = new WriteSysDao.WriteExercise.SelfExerContentDao(DBContext);
                // The user id is passed through unchanged; matching is done in SelfExerContentDao.
                // As with the other queries, enumeration errors are raised in the caller.
                return m_SelfExerContentDao.GetAllSelfExerContentByUserId(UserId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllSelfExerContentByUserId", className);
                return null;
            }
        }
        #endregion  自由创作题目 增、删、改、查 方法
		#endregion
	}
}
