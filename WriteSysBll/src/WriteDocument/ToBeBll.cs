/*
 * Read-only access to ToBe records. Both methods create a ToBeDao and return the IQueryable it
 * produces; if that throws, they log the message under a method label and return null.
 * GetToBeByContent forwards the search text unchanged, so the matching rule lives in the DAO.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysDao.WriteDocument;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDocument
{
    /// <summary>
    /// 模块功能:是动词业务逻辑类
    /// </summary>
    public class ToBeBll
    {
        private const String className = "ToBeDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ToBeBll()
        {
            // Exceptions from GetDBContext are dropped without logging, leaving DBContext null.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public ToBeBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 返回所有是动词
        /// </summary>
        /// <returns>是动词链表</returns>
        public IQueryable<ToBe> GetAllToBe()
        {
            try
            {
                ToBeDao ToBeDao = new ToBeDao();
                IQueryable<ToBe> ToBeList = ToBeDao.GetAllToBe();
                return ToBeList;
            }
            catch (Exception ex)
            {
                // null marks a caught error. An empty result from the DAO is returned as is, so
                // empty and failed stay distinguishable.
                WriteSysLog.PrintLog(ex.Message, "GetAllToBe", className);
                return null;
            }
        }

        /// <summary>
        /// 根据词语内容查询是动词(包括内容就可以)
        /// </summary>
        /// <param name="ToBeName">词语内容</param>
        /// <returns>是动词链表</returns>
        public IQueryable<ToBe> GetToBeByContent(String ToBeName)
        {
            try
            {
                ToBeDao ToBeDao = new ToBeDao();
                // If the returned query runs lazily, errors during the caller's enumeration are
                // not caught or logged here.
                IQueryable<ToBe> ToBeList = ToBeDao.GetToBeByContent(ToBeName);
                return ToBeList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryByName", className);
                return null;
            }
        }
    }
}
