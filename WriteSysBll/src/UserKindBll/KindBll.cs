/*
 * Business-layer wrapper around KindDao for kind records. It offers insert, update, delete, lookup
 * by id, a query driven by a KindFilter, the latest Titlelist entry for a kind, and a title count
 * per kind. The context comes either from DBContextManager or from the caller's constructor
 * argument. Each method builds a fresh KindDao on that context and forwards the call. Exceptions
 * are logged and turned into false, null or 0, so callers check return values rather than catch.
 */
using System;

namespace WriteSysBll.UserKindBll
{
    public class KindBll
    {
        #region ！！！！！！！属性！！！！！！！
        /// <summary>
        /// Passed to PrintLog so log entries can be traced to this class.
        /// </summary>
        private const string className = "KindBll";
        /// <summary>
        /// Shared by all methods of an instance; set only in a constructor.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        #endregion

        #region ！！！！！！！构造函数！！！！！！！
        public KindBll()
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
        /// Accepts an existing context so several business objects can operate on one context. The
        /// value is stored as given, with no null check.
        /// </summary>
        public KindBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region ！！！！！！！方法！！！！！！！

        /// <summary>
        /// 插入kind对象
        /// </summary>
        /// <param name="m_kind">kind对象</param>
        /// <returns>处理结果</returns>
        public bool Insertkind(WriteSysEntity.DB.kind m_kind)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                // The DAO's bool is returned unchanged; a caught exception also produces false
                // after logging.
                return m_kindDao.Insertkind(m_kind);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Insertkind", className);
                return false;
            }
        }

        /// <summary>
        /// 更新kind
        /// </summary>
        /// <param name="m_kind">kind对象</param>
        /// <returns>处理结果</returns>
        public bool Updatekind(WriteSysEntity.DB.kind m_kind)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                return m_kindDao.Updatekind(m_kind);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Updatekind", className);
                return false;
            }
        }

        /// <summary>
        /// 删除kind对象
        /// </summary>
        /// <param name="m_kindId">要删除的kind对象的ID</param>
        /// <returns>处理结果</returns>
        public bool Deletekind(int m_kindId)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                return m_kindDao.Deletekind(m_kindId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Deletekind", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取data_kind对象
        /// </summary>
        /// <param name="m_kindId">kindID</param>
        /// <returns>Tkind对象</returns>
        public WriteSysEntity.DB.kind GetkindById(int m_kindId)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                // Null can mean either that the DAO found nothing, depending on KindDao, or that
                // an exception was caught and logged.
                return m_kindDao.GetkindById(m_kindId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetkindById", className);
                return null;
            }
        }
        /// <summary>
        /// 根据分类过滤器查询data_kind
        /// </summary>
        /// <param name="urRef">kind过滤器</param>
        /// <returns>kind列表</returns>
        public System.Linq.IQueryable<WriteSysEntity.DB.kind> GetAllkind(WriteSysUtil.KindFilter urRef)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                // The KindFilter goes to the DAO's Getkind untouched, so all filtering rules live
                // in KindDao. If the returned query is deferred, enumeration errors surface in the
                // caller, not here.
                return m_kindDao.Getkind(urRef);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllkind", className);
                return null;
            }
        }

        /// <summary>
        /// 根据分类ID查询最近一天的记录
        /// </summary>
        /// <param name="kindid">kindid</param>
        public WriteSysEntity.DB.Titlelist GetLastTitle(int kindid)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                // Forwards the kind id to the DAO. Failures are logged under the name GetAllKind
                // rather than GetLastTitle, so search the log for that name.
                return m_kindDao.GetLastTitle(kindid);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllKind", className);
                return null;
            }
        }


        /// <summary>
        /// 根据kindid查询数量
        /// </summary>
        /// <param name="p">kindid</param>
        /// <returns>总量</returns>
        public int GetTitleCount(int p)
        {
            try
            {
                WriteSysDao.UserKindDao.KindDao m_kindDao = new WriteSysDao.UserKindDao.KindDao(DBContext);
                // p is the kind id. Returning 0 after an exception makes a failure
                // indistinguishable from a kind with no titles; the log entry again uses
                // GetAllKind.
                return m_kindDao.GetTitleCount(p);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllKind", className);
                return 0;
            }
        }
        #endregion

    }
}
