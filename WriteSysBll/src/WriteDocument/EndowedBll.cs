/*
 * Business-layer wrapper around EndowedDao for Endowed records: insert, update, delete, lookup by
 * id, and a query for all records. The context comes from DBContextManager or from the caller's
 * constructor argument, and each method creates a new EndowedDao on it and forwards the call. Any
 * exception is logged through PrintLog, after which writes return false and reads return null.
 */
using System;
namespace WriteSysBll.WriteDocument
{
	public class EndowedBll
	{
		#region ！！！！！！！属性！！！！！！！
		/// <summary>
		/// Identifies this class in the log entries written below.
		/// </summary>
		private const string className = "EndowedBll";
		/// <summary>
		/// Every EndowedDao in this class is built on this one context; it is not reassigned after
		/// construction.
		/// </summary>
		private WriteSysEntity.DB.WriteSysEntities DBContext;
		#endregion

		#region ！！！！！！！构造函数！！！！！！！
		public EndowedBll()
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
		/// Stores a caller-supplied context as is, letting this object share one context with other
		/// business objects.
		/// </summary>
		public EndowedBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
		{
			DBContext = mDBContext;
		}
		#endregion

		#region ！！！！！！！方法！！！！！！！

        #region 作文素材 增、删、改、查 方法
        /// <summary>
        /// 插入作文素材对象
        /// </summary>
        /// <param name="m_Endowed">作文素材对象</param>
        /// <returns>处理结果</returns>
        public bool InsertEndowed(WriteSysEntity.DB.Endowed m_Endowed)
        {
            try
            {
                WriteSysDao.WriteDocument.EndowedDao m_EndowedDao = new WriteSysDao.WriteDocument.EndowedDao(DBContext);
                // A false result may come from the DAO or from a caught exception; both look the
                // same to the caller.
                return m_EndowedDao.InsertEndowed(m_Endowed);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "InsertEndowed", className);
                return false;
            }
        }

        /// <summary>
        /// 更新作文素材对象
        /// </summary>
        /// <param name="m_Endowed">作文素材对象</param>
        /// <returns>处理结果</returns>
        public bool UpdateEndowed(WriteSysEntity.DB.Endowed m_Endowed)
        {
            try
            {
                WriteSysDao.WriteDocument.EndowedDao m_EndowedDao = new WriteSysDao.WriteDocument.EndowedDao(DBContext);
                return m_EndowedDao.UpdateEndowed(m_Endowed);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "UpdateEndowed", className);
                return false;
            }
        }

        /// <summary>
        /// 删除作文素材对象
        /// </summary>
        /// <param name="m_EndowedId">要删除的作文素材对象的ID</param>
        /// <returns>处理结果</returns>
        public bool DeleteEndowed(int m_EndowedId)
        {
            try
            {
                WriteSysDao.WriteDocument.EndowedDao m_EndowedDao = new WriteSysDao.WriteDocument.EndowedDao(DBContext);
                return m_EndowedDao.DeleteEndowed(m_EndowedId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "DeleteEndowed", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取作文素材对象
        /// </summary>
        /// <param name="m_EndowedId">作文素材ID</param>
        /// <returns>作文素材对象</returns>
        public WriteSysEntity.DB.Endowed GetEndowedById(int m_EndowedId)
        {
            try
            {
                WriteSysDao.WriteDocument.EndowedDao m_EndowedDao = new WriteSysDao.WriteDocument.EndowedDao(DBContext);
                // Null on failure; whether a missing id also returns null depends on EndowedDao.
                return m_EndowedDao.GetEndowedById(m_EndowedId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetEndowedById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有作文素材模板对象
        /// </summary>
        public System.Linq.IQueryable<WriteSysEntity.DB.Endowed> GetAllEndowed()
        {
            try
            {
                WriteSysDao.WriteDocument.EndowedDao m_EndowedDao = new WriteSysDao.WriteDocument.EndowedDao(DBContext);
                // Returns the DAO's query without enumerating it. Filtering, ordering and
                // execution timing are the DAO's. Errors during later enumeration are not caught
                // by this try.
                return m_EndowedDao.GetAllEndowed();
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllEndowed", className);
                return null;
            }
        }

        #endregion 作文素材 增、删、改、查 方法
		#endregion
	}
}
