/*
 * Business layer for sentence patterns: insert, update, delete, fetch by Id, fetch all, fetch by
 * pattern category, and search by pattern content and meaning. Each method creates a
 * SentPatternDao over the instance's DBContext, which is taken from DBContextManager or supplied
 * by the caller, so all calls on one object share a context. Exceptions are logged with the method
 * name and className, then reported as false for writes or null for reads.
 */
namespace WriteSysBll.WriteSent
{
    //---------------------------------
    //类名称：SentPatternBll
    //功能描述：句子范式业务逻辑类，进行句子范式数据的增、删、改、查，以及根据查询条件查询等
    //---------------------------------

    using System;  //引用命名空间
    using System.Linq;

    using WriteSysUtil;
    using WriteSysLinq;
    using WriteSysDao.WriteSent;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBManager;

    public class SentPatternBll
    {
        /// <summary>
        /// Class name recorded with each log entry.
        /// </summary>
        private const string className = "SentPatternBll";       //定义Bll层类名

        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SentPatternBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext(); ;
            }
            catch (Exception e)
            { }

        }

        /// <summary>
        /// 构造方法，通过该方法传递数据实体
        /// </summary>
        /// <param name="mDBContext">数据实体对象</param>
        public SentPatternBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入句子范式
        /// </summary>
        /// <param name="m_SentPattern">插入的范式实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertSentPattern(SentPattern m_SentPattern)
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // The DAO decides true or false; this layer only converts exceptions to false.
                return m_SentPatternDao.InsertSentPattern(m_SentPattern);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentPattern", className);
                return false;
            }

        }


        /// <summary>
        /// 更新句子范式
        /// </summary>
        /// <param name="m_SentPattern">更新的范式实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool UpdateSentPattern(SentPattern m_SentPattern)
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // The passed entity identifies the pattern and carries the new values. A thrown
                // exception is logged under UpdateSentPattern and returned as false.
                return m_SentPatternDao.UpdateSentPattern(m_SentPattern);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentPattern", className);
                return false;
            }

        }


        /// <summary>
        /// 删除句子范式
        /// </summary>
        /// <param name="m_SentPatternId">删除范式Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteSentPattern(int m_SentPatternId)
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // Deletes by pattern Id, with the same failure handling as the other writes.
                return m_SentPatternDao.DeleteSentPattern(m_SentPatternId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentPattern", className);
                return false;
            }

        }


        /// <summary>
        /// 根据句子范式Id获句子范式实体类
        /// </summary>
        /// <param name="m_SentPatternId">句子范式Id</param>
        /// <returns>成功:范式实体类   失败：返回null</returns>
        public SentPattern GetSentPatternById(int m_SentPatternId)
        {
            try
            {
                // A null result comes from the catch unless the DAO itself returns null for the
                // Id; the log shows which of the two happened.
                SentPatternDao m_SentPtDao = new SentPatternDao(DBContext);

                return m_SentPtDao.GetSentPatternById(m_SentPatternId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentPatternById", className);
                return null;
            }

        }


        /// <summary>
        /// 获取所有的句子范式
        /// </summary>
        /// <returns>成功:句子范式集  失败:null</returns>
        public IQueryable<SentPattern> GetAllSentPattern()
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // Returned as IQueryable, so callers can narrow or order the patterns before the
                // query runs.
                return m_SentPatternDao.GetAllSentPattern();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentPattern", className);
                return null;
            }

        }


        /// <summary>
        /// 根据句子范式分类Id获取句子范式
        /// </summary>
        /// <param name="m_SentPatternCategoryID">句子范式分类Id</param>
        /// <returns>成功：返回范式集; 失败：null</returns>
        public IQueryable<SentPattern> GetSentPatternByScId(int m_SentPatternCategoryID)
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // Filters patterns by their category Id. Null here means an exception was caught
                // and logged.
                return m_SentPatternDao.GetSentPatternByScId(m_SentPatternCategoryID);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentPatternByScId", className);
                return null;
            }

        }

        /// <summary>
        /// 根据查询条件查询相关数据
        /// </summary>
        /// <param name="modelContent">句型内容</param>
        /// <param name="modelMeaning">句型意义</param>
        /// <returns>满足查询条件的数据</returns>
        public IQueryable<SentPattern> GetSentPatternByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                SentPatternDao m_SentPatternDao = new SentPatternDao(DBContext);

                // Both strings are passed through untouched, so any trimming or wildcard handling
                // would happen in the DAO.
                return m_SentPatternDao.GetSentPatternByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentPatternByStringCondition", className);
                return null;
            }

        }

    } //Class end

} //namespace and WriteSysBll.WriteSent end
