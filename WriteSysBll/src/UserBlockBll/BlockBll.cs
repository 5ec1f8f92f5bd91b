/*
 * Business-layer wrapper around BlockDao for block records. It covers insert, update, delete,
 * lookup by id, a filtered query driven by a BlockFilter, the latest Titlelist entry for a block,
 * and a title count per block. An instance either fetches its context from DBContextManager or
 * takes one from the caller, and each method builds a new DAO on that context and forwards the
 * call. Exceptions are logged through PrintLog and replaced by false, null or 0.
 */
using System;

namespace WriteSysBll.UserBlockBll
{
    public class BlockBll
    {
        #region ！！！！！！！属性！！！！！！！
        /// <summary>
        /// Used as the class name in every PrintLog call below.
        /// </summary>
        private const string className = "BlockBll";
        /// <summary>
        /// Assigned by whichever constructor runs and then only read; every BlockDao here is built
        /// on it.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;
        #endregion

        #region ！！！！！！！构造函数！！！！！！！
        public BlockBll()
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
        /// Lets a caller pass in a context it already holds, so this object and others given the
        /// same context work on one instance. The argument is stored without any check, so a null
        /// is kept as is.
        /// </summary>
        public BlockBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region ！！！！！！！方法！！！！！！！

        /// <summary>
        /// 插入block对象
        /// </summary>
        /// <param name="m_block">block对象</param>
        /// <returns>处理结果</returns>
        public bool Insertblock(WriteSysEntity.DB.block m_block)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                // False here stands for either a DAO result of false or a caught and logged
                // exception.
                return m_blockDao.Insertblock(m_block);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Insertblock", className);
                return false;
            }
        }

        /// <summary>
        /// 更新block
        /// </summary>
        /// <param name="m_block">block对象</param>
        /// <returns>处理结果</returns>
        public bool Updateblock(WriteSysEntity.DB.block m_block)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                return m_blockDao.Updateblock(m_block);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Updateblock", className);
                return false;
            }
        }

        /// <summary>
        /// 删除block对象
        /// </summary>
        /// <param name="m_blockId">要删除的block对象的ID</param>
        /// <returns>处理结果</returns>
        public bool Deleteblock(int m_blockId)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                return m_blockDao.Deleteblock(m_blockId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "Deleteblock", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID获取data_block对象
        /// </summary>
        /// <param name="m_blockId">blockID</param>
        /// <returns>Tblock对象</returns>
        public WriteSysEntity.DB.block GetblockById(int m_blockId)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                // Null is returned after a caught exception; whether the DAO also returns null for
                // an unknown id is decided inside BlockDao.
                return m_blockDao.GetblockById(m_blockId);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetblockById", className);
                return null;
            }
        }
        /// <summary>
        /// 根据分类过滤器查询data_block
        /// </summary>
        /// <param name="urRef">block过滤器</param>
        /// <returns>block列表</returns>
        public System.Linq.IQueryable<WriteSysEntity.DB.block> GetAllblock(WriteSysUtil.BlockFilter urRef)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                // The BlockFilter is forwarded unchanged to the DAO's Getblock, which builds the
                // query; this layer adds no filtering. If the query is deferred, errors while
                // enumerating it are raised in the caller.
                return m_blockDao.Getblock(urRef);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllblock", className);
                return null;
            }
        }

        /// <summary>
        /// 根据blockid查询最近一天的记录
        /// </summary>
        /// <param name="blockid">blockid</param>
        public WriteSysEntity.DB.Titlelist GetLastTitle(int blockid)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                // Returns a single Titlelist entity, or null after a caught exception. Failures
                // here are logged under the name GetAllblock, which is what to search for.
                return m_blockDao.GetLastTitle(blockid);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllblock", className);
                return null;
            }
        }

        /// <summary>
        /// 根据blockid查询数量
        /// </summary>
        /// <param name="p">blockid</param>
        /// <returns>总量</returns>
        public int GetTitleCount(int p)
        {
            try
            {
                WriteSysDao.UserBlockDao.BlockDao m_blockDao = new WriteSysDao.UserBlockDao.BlockDao(DBContext);
                // The parameter p is passed straight to the DAO as the block id. A result of 0 can
                // mean either no titles or a caught exception, also logged as GetAllblock.
                return m_blockDao.GetTitleCount(p);
            }
            catch (Exception E)
            {
                WriteSysUtil.WriteSysLog.PrintLog(E.Message, "GetAllblock", className);
                return 0;
            }
        }
        #endregion
    }
}
