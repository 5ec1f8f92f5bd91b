/*
 * Business-layer wrapper around ExerNormDao for ExerNorm records. It covers insert, update,
 * delete, lookup by id, a query for all records, and a query keyed on a category id and a system
 * user id. The context comes from DBContextManager or from the constructor argument, and every
 * method builds a new ExerNormDao on it and forwards the call. Exceptions are logged through
 * PrintLog and replaced by false for writes or null for reads.
 */
using System;
namespace WriteSysBll.WriteSetting
{
	public class ExerNormBll
	{
		#region ！！！！！！！属性！！！！！！！
		/// <summary>
		/// Passed to PrintLog so log entries identify this class.
		/// </summary>
		private const string className = "ExerNormBll";
		/// <summary>
		/// The context behind every ExerNormDao built here; assigned only in a constructor.
		/// </summary>
		private WriteSysEntity.DB.WriteSysEntities DBContext;
		#endregion

		#region ！！！！！！！构造函数！！！！！！！
		public ExerNormBll()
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
		/// Stores the caller's context without checks, letting this object and others share one
		/// context.
		/// </summary>
		public ExerNormBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
		{
			DBContext = mDBContext;
		}
		#endregion

		#region ！！！！！！！方法！！！！！！！

         #region 作文练习 增、删、改、查 方法
        /// <summary>
        /// 插入作文要求对象
        /// </summary>
        /// <param name="m_ExerNorm">作文练习要求对象</param>
        /// <returns>处理结果</returns>
        public bool InsertExerNorm(WriteSysEntity.DB.ExerNorm m_ExerNorm)
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                // The DAO's bool is returned directly; a caught exception also ends in false after
                // logging.
                return m_ExerNormDao.InsertExerNorm(m_ExerNorm);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertExerNorm", className);
                return false;
            }
        }

        /// <summary>
        /// 更新作文练习要求对象
        /// </summary>
        /// <param name="m_ExerNorm">作文练习要求对象</param>
        /// <returns>处理结果</returns>
        public bool UpdateExerNorm(WriteSysEntity.DB.ExerNorm m_ExerNorm)
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                return m_ExerNormDao.UpdateExerNorm(m_ExerNorm);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "UpdateExerNorm", className);
                return false;
            }
        }

        /// <summary>
        /// 删除作文练习要求对象
        /// </summary>
        /// <param name="m_ExerNormId">要删除的作文练习要求对象的ID</param>
        /// <returns>处理结果</returns>
        public bool DeleteExerNorm(int m_ExerNormId)
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                return m_ExerNormDao.DeleteExerNorm(m_ExerNormId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteExerNorm", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取作文练习要求对象
        /// </summary>
        /// <param name="m_ExerNormId">作文练习要求ID</param>
        /// <returns>作文练习要求对象</returns>
        public WriteSysEntity.DB.ExerNorm GetExerNormById(int m_ExerNormId)
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                // Null here can mean a caught exception, or whatever the DAO returns for an id it
                // cannot find.
                return m_ExerNormDao.GetExerNormById(m_ExerNormId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetExerNormById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有作文练习要求模板对象
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.ExerNorm> GetAllExerNorm()
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                // An unfiltered query from the DAO. If it is deferred, errors during enumeration
                // surface in the caller rather than in this try.
                return m_ExerNormDao.GetAllExerNorm();
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllExerNorm", className);
                return null;
            }
        }

        //根据学生ID或小类型ID  获取作文模板
        public System.Linq.IQueryable<WriteSysEntity.DB.ExerNorm> GetExerNormByCategoryIDOrSysUserId(int m_CategoryID, int m_SysUserId)
        {
            try
            {
                WriteSysDao.WriteSetting.ExerNormDao m_ExerNormDao = new WriteSysDao.WriteSetting.ExerNormDao(DBContext);
                // Both ids are handed to the DAO unchanged. How they are combined, and what a zero
                // id means, is decided inside ExerNormDao, not here.
                return m_ExerNormDao.GetExerNormByCategoryIDOrSysUserId(m_CategoryID, m_SysUserId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetExerNormByCategoryIDOrSysUserId", className);
                return null;
            }
        }

        #endregion 作文练习 增、删、改、查 方法

        #endregion
    }
}
