/*
 * Provides insert, update, delete, lookup by id, full listing and lookup by word for clause
 * example records. Each call is delegated to a ClauseExampleDao created per call on the instance's
 * DBContext. Exceptions are logged with the method name and turned into false or null. The context
 * comes either from DBContextManager or from a caller; the latter lets several Bll objects work
 * through one context object.
 */
using System;
using System.Linq;
using WriteSysDao.WriteDict;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteDict
{
    public class ClauseExampleBll
    {
        private const string className = "ClauseExampleBll";
        /// <summary>
        /// Shared by every DAO this instance creates. It is null if the default constructor's
        /// GetDBContext call threw.
        /// </summary>
        WriteSysEntities DBContext;
        public ClauseExampleBll()
        {
            // The caught exception is discarded, so a failed context lookup is only noticed when a
            // method later runs.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The given context is stored without any check, so a null argument is passed on to each
        /// DAO.
        /// </summary>
        public ClauseExampleBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }



        /// <summary>
        /// 插入ClauseExampleInfo信息
        /// </summary>
        /// <param name="m_ClauseExample">ClauseExampleInfo实例</param>
        /// <returns>操作是否成功</returns>
        public Boolean InsertClauseExample(ClauseExample m_ClauseExample)
        {
            // False may come from the DAO itself or from a caught exception.
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                return ceDao.InsertClauseExample(m_ClauseExample);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertClauseExample", className);
                return false;
            }
        }

        /// <summary>
        /// 修改ClauseExampleInfo信息
        /// </summary>
        /// <param name="m_ClauseExample">ClauseExampleInfo实例</param>
        /// <returns>操作是否成功</returns>
        public Boolean UpdateClauseExample(ClauseExample m_ClauseExample)
        {
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                // The entity is passed unchanged; how it is matched to the stored row is up to
                // ClauseExampleDao.
                return ceDao.UpdateClauseExample(m_ClauseExample);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateClauseExample", className);
                return false;
            }
        }
        /// <summary>
        /// 删除ClauseExampleInfo信息
        /// </summary>
        /// <param name="m_ClauseExampleId">ClauseExampleInfo编号</param>
        /// <returns>操作是否成功</returns>
        public Boolean DeleteClauseExample(int m_ClauseExampleId)
        {
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                return ceDao.DeleteClauseExample(m_ClauseExampleId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteClauseExample", className);
                return false;
            }
        }
        /// <summary>
        /// 查询ClauseExampleInfo信息
        /// </summary>
        /// <param name="m_ClauseExampleId">ClauseExampleInfo编号</param>
        /// <returns>ClauseExampleInfo实例</returns>
        public ClauseExample GetClauseExampleById(int m_ClauseExampleId)
        {
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                // Passes through whatever the DAO returns for the id, null included.
                return ceDao.GetClauseExampleById(m_ClauseExampleId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseExampleById", className);
                return null;
            }
        }

        /// <summary>
        /// 查询所有ClauseExampleInfo信息，返回信息列表
        /// </summary>
        /// <returns>ClauseExampleInfo列表</returns>
        public IQueryable<ClauseExample> GetAllClauseExample()
        {
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                // The DAO's query is returned unchanged. Any deferred execution happens when the
                // caller enumerates it, outside this try block.
                return ceDao.GetAllClauseExample();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllClauseExample", className);
                return null;
            }
        }

        /// <summary>
        /// 通过单词名查找句子
        /// </summary>
        /// <param name="wordKey"></param>
        /// <returns></returns>
        public IQueryable<ClauseExample>GetClauseExampleByWord(string wordKey)
        {
            try
            {
                ClauseExampleDao ceDao = new ClauseExampleDao(DBContext);
                // wordKey is forwarded unchanged; how it is matched against stored sentences is
                // decided by ClauseExampleDao.
                return ceDao.GetClauseExampleByWord(wordKey);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetClauseExampleByWord", className);
                // Null on failure instead of an empty query, so callers must null-check.
                return null;
            }
        }
    }
}
