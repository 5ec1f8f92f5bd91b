/*
 * Business layer for the word-usage library: insert, update, delete, fetch by Id and fetch all.
 * Each method creates a WordUsageLibDao over the DBContext held by the instance. The parameterless
 * constructor fetches that context from DBContextManager, and the second constructor takes it from
 * the caller. Exceptions are logged with the method name and className, then returned as false for
 * writes or null for reads.
 */
namespace WriteSysBll.WriteSentMark
{
    //---------------------------------
    //类名称：WordUsageLibBll
    //功能描述：用词库业务逻辑类，进行用词数据的增、删、改、查等
    //---------------------------------

    using System;  //引用命名空间
    using System.Linq;

    using WriteSysEntity.DB;
    using WriteSysDao.WriteSentMark;
    using WriteSysLinq;
    using WriteSysUtil;
    using WriteSysEntity.DBManager;


    public class WordUsageLibBll
    {
        /// <summary>
        /// Identifies this class in the log entries written by PrintLog.
        /// </summary>
        private const string className = "WordUsageLibBll";       //定义操作类WordUsageLibBll

        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WordUsageLibBll()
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
        public WordUsageLibBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入用词库
        /// </summary>
        /// <param name="m_WordUsageLib">插入的用词实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertWordUsageLib(WordUsageLib m_WordUsageLib)
        {
            try
            {
                // A fresh DAO is built on each call, always over the same DBContext field of this
                // instance.
                WordUsageLibDao m_WordUsageLibDao = new WordUsageLibDao(DBContext);

                return m_WordUsageLibDao.InsertWordUsageLib(m_WordUsageLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertWordUsageLib", className);
                return false;
            }
        }


        /// <summary>
        /// 更新用词库
        /// </summary>
        /// <param name="m_WordUsageLib">更新的用词实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool UpdateWordUsageLib(WordUsageLib m_WordUsageLib)
        {
            try
            {
                WordUsageLibDao m_WordUsageLibDao = new WordUsageLibDao(DBContext);

                // The DAO's boolean is returned unchanged; an exception yields false after
                // logging.
                return m_WordUsageLibDao.UpdateWordUsageLib(m_WordUsageLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateWordUsageLib", className);
                return false;
            }
        }


        /// <summary>
        /// 删除用词库
        /// </summary>
        /// <param name="m_WordUsageLibId">删除用词Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteWordUsageLib(int m_WordUsageLibId)
        {
            try
            {
                WordUsageLibDao m_WordUsageLibDao = new WordUsageLibDao(DBContext);

                // Removes one entry by Id, with the same failure handling as the insert and update
                // above.
                return m_WordUsageLibDao.DeleteWordUsageLib(m_WordUsageLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteWordUsageLib", className);
                return false;
            }
        }


        /// <summary>
        /// 根据用词库Id获用词库实体类
        /// </summary>
        /// <param name="m_WordUsageLibId">用词库Id</param>
        /// <returns>成功:用词实体类   失败：返回null</returns>
        public WordUsageLib GetWordUsageLibById(int m_WordUsageLibId)
        {
            try
            {
                WordUsageLibDao m_WordUsageLibDao = new WordUsageLibDao(DBContext);

                // A null result comes from the catch unless the DAO itself returns null for the
                // Id.
                return m_WordUsageLibDao.GetWordUsageLibById(m_WordUsageLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWordUsageLibById", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有的用词
        /// </summary>
        /// <returns>成功:用词集  失败:null</returns>
        public IQueryable<WordUsageLib> GetAllWordUsageLib()
        {
            try
            {
                WordUsageLibDao m_WordUsageLibDao = new WordUsageLibDao(DBContext);

                // Callers can refine the returned IQueryable. If it is a deferred query, errors
                // raised when it runs occur outside this catch.
                return m_WordUsageLibDao.GetAllWordUsageLib();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllWordUsageLib", className);
                return null;
            }
        }

    } //Class end

} //namespace and WriteSysBll.WriteSentMark end
