/*
 * Wraps AbbrevDao for adding, deleting and reading abbreviation records. Unlike the sibling
 * business classes, it logs each exception through WriteSysLog.PrintLog and then throws it again,
 * so callers must handle errors themselves. The DAOs here are created without a context argument.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDocument
{
    /// <summary>
    /// 缩略词（Abbrev）的业务处理类
    /// </summary>
    public class AbbrevBll
    {
        /// <summary>
        /// Every log entry from this class is tagged with this value.
        /// </summary>
        private const string className = "AbbrevDao";
        private WriteSysEntities DBContext;

        public AbbrevBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        public AbbrevBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 添加
        /// <summary>
        /// 添加缩略词（Abbrev）
        /// </summary>
        /// <param name="m_Abbrev">缩略词实体</param>
        /// <returns>是否添加成功</returns>
        public bool InsertAbbrev(Abbrev m_Abbrev)
        {
            try
            {
                WriteSysDao.WriteDocument.AbbrevDao AbbrevDao = new WriteSysDao.WriteDocument.AbbrevDao();
                return AbbrevDao.InsertAbbrev(m_Abbrev);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertAbbrev", className);
                // After logging, the same exception object is rethrown, so the caller sees the
                // failure as well as the log entry.
                throw e;
            }

        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改缩略词（Abbrev）
        /// </summary>
        /// <param name="m_Abbrev">缩略词实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateAbbrev(Abbrev m_Abbrev)
        {
            return false;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除缩略词（Abbrev）
        /// </summary>
        /// <param name="m_AbbrevId">缩略词Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteAbbrev(int m_AbbrevId)
        {
            try
            {
                WriteSysDao.WriteDocument.AbbrevDao AbbrevDao = new WriteSysDao.WriteDocument.AbbrevDao();
                return AbbrevDao.DeleteAbbrev(m_AbbrevId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteAbbrev", className);
                // A delete failure is logged here and then rethrown, so an exception never turns
                // into a false result.
                throw e;
            }
        }
        #endregion

        #region 查询

        /// <summary>
        /// 根据ID查询缩略词（Abbrev）
        /// </summary>
        /// <param name="m_AbbrevId">缩略词Id</param>
        /// <returns>缩略词实体</returns>
        public Abbrev GetAbbrevById(int m_AbbrevId)
        {
            try
            {
                WriteSysDao.WriteDocument.AbbrevDao AbbrevDao = new WriteSysDao.WriteDocument.AbbrevDao();
                // A lookup that throws is logged and rethrown. Otherwise the DAO's entity is
                // returned as is, null included.
                return AbbrevDao.GetAbbrevById(m_AbbrevId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAbbrevById", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有缩略词（Abbrev）
        /// </summary>
        /// <returns>所有缩略词实体</returns>
        public IQueryable<Abbrev> GetAllAbbrev()
        {
            try
            {
                WriteSysDao.WriteDocument.AbbrevDao AbbrevDao = new WriteSysDao.WriteDocument.AbbrevDao();
                // Any exception while building the query is logged and rethrown. If evaluation is
                // deferred, errors during later enumeration reach the caller unlogged.
                return AbbrevDao.GetAllAbbrev();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllAbbrev", className);
                throw e;
            }
        }
        #endregion
    }
}
