/*
 * Business-layer wrapper around SelfExerThemeDao for SelfExerTheme records. It offers insert,
 * update, delete, lookup by id, and queries for all themes or for themes of one exercise id. The
 * context comes from DBContextManager or from the caller, and each method builds a fresh DAO on it
 * and forwards the call. Most methods log exceptions and return false or null. The per-exercise
 * query instead logs and rethrows, so its callers must catch.
 */
using System;
namespace WriteSysBll.WriteExercise
{
	public class SelfExerThemeBll
	{
		#region ！！！！！！！属性！！！！！！！
		/// <summary>
		/// Names this class in every PrintLog call below.
		/// </summary>
		private const string className = "SelfExerThemeBll";
		/// <summary>
		/// Shared by all methods of an instance and handed to each SelfExerThemeDao; never
		/// reassigned after construction.
		/// </summary>
		private WriteSysEntity.DB.WriteSysEntities DBContext;
		#endregion

		#region ！！！！！！！构造函数！！！！！！！
		public SelfExerThemeBll()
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
        /// Uses a caller-supplied context as is, so this object can work on the same context as
        /// others built from it.
        /// </summary>
        public SelfExerThemeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
		{
            DBContext = mDBContext;
		}
		#endregion

		#region ！！！！！！！方法！！！！！！！
        #region  自由创作题目 增、删、改、查 方法

        /// <summary>
        /// 插入自由创作题目对象
        /// </summary>
        /// <param name="m_SelfExerTheme">自由创作题目对象</param>
        /// <returns>处理结果</returns>
        public bool InsertSelfExerTheme(WriteSysEntity.DB.SelfExerTheme m_SelfExerTheme)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                // False covers both a DAO refusal and a caught, logged exception.
                return m_SelfExerThemeDao.InsertSelfExerTheme(m_SelfExerTheme);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertSelfExerTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 更新自由创作题目对象
        /// </summary>
        /// <param name="m_SelfExerTheme">自由创作题目对象</param>
        /// <returns>处理结果</returns>
        public bool UpdateSelfExerTheme(WriteSysEntity.DB.SelfExerTheme m_SelfExerTheme)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                return m_SelfExerThemeDao.UpdateSelfExerTheme(m_SelfExerTheme);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "UpdateSelfExerTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 删除自由创作题目对象
        /// </summary>
        /// <param name="m_SelfExerThemeId">要删除的自由创作题目对象的ID</param>
        /// <returns>处理结果</returns>
        public bool DeleteSelfExerTheme(int m_SelfExerThemeId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                return m_SelfExerThemeDao.DeleteSelfExerTheme(m_SelfExerThemeId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteSelfExerTheme", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取自由创作题目对象
        /// </summary>
        /// <param name="m_SelfExerThemeId">自由创作题目ID</param>
        /// <returns>自由创作题目对象</returns>
        public WriteSysEntity.DB.SelfExerTheme GetSelfExerThemeById(int m_SelfExerThemeId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                // Null is returned after a caught exception. The DAO decides what an unknown id
                // gives.
                return m_SelfExerThemeDao.GetSelfExerThemeById(m_SelfExerThemeId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetSelfExerThemeById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有自由创作题目模板对象
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.SelfExerTheme> GetAllSelfExerTheme()
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                // Returns the DAO's unfiltered query. If deferred, it executes when enumerated,
                // after this try has exited.
                return m_SelfExerThemeDao.GetAllSelfExerTheme();
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllSelfExerTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 根据自有写作ID查找到所有题目
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.SelfExerTheme> GetAllSelfExerThemeByExerId(int ExerId)
        {
            try
            {
                WriteSysDao.WriteExercise.SelfExerThemeDao m_SelfExerThemeDao = new WriteSysDao.WriteExercise.SelfExerThemeDao(DBContext);
                // ExerId is forwarded as is; the DAO selects the matching themes.
                return m_SelfExerThemeDao.GetAllSelfExerThemeByExerId(ExerId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllSelfExerThemeByExerId", className);
                // Unlike the other methods in this document, the exception is rethrown after
                // logging. Callers of this query receive the exception instead of a null and must
                // handle it themselves.
                throw E;
            }
        }
        #endregion  自由创作题目 增、删、改、查 方法
		#endregion
	}
}
