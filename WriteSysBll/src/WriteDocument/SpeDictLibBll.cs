/*
 * Business layer for the special-word dictionary: adding and removing a word, lookups by Id, by
 * word and by a list of words, and full listings. Each method creates a SpeDictLibDao with its
 * parameterless constructor and forwards the call. Most methods catch exceptions, log them under
 * className and return false or null. GetAllSpeDictLib has no handler, and SelectAllSpeDictLib
 * returns null without logging.
 */
namespace WriteSysBll.WriteDocument
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Data.Entity;

    using WriteSysEntity.DB;
    using WriteSysEntity.DBEntity;
    using WriteSysEntity.DBManager;
    using WriteSysDao.WriteDocument;
    using WriteSysUtil;

    public class SpeDictLibBll
    {
        /// <summary>
        /// Tag written to every PrintLog entry from this class.
        /// </summary>
        private const string className = "SpeDictLibDao";       //定义操作类SpeDictLib
        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SpeDictLibBll()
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
        public SpeDictLibBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 添加一个专用词
        /// </summary>
        /// <param name="m_SpeDictLib">专用词对象</param>
        /// <returns>是否添加</returns>
        public bool InsertSpeDictLib(SpeDictLib m_SpeDictLib)
        {
            try
            {
                // The DAO is built without arguments, so SpeDictLibDao decides which context it
                // uses; the DBContext field set by the constructors plays no part in this call.
                SpeDictLibDao speDictDao = new SpeDictLibDao();

                return speDictDao.InsertSpeDictLib(m_SpeDictLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSpeDictLib", className);
                return false;
            }

        }

        /// <summary>
        /// 删除专用词表中的指定一个专用词
        /// </summary>
        /// <param name="m_SpeDictLibId">专用词Id</param>
        /// <returns>删除状态</returns>
        public bool DeleteSpeDictLib(int m_SpeDictLibId)
        {
            try
            {
                SpeDictLibDao speDictDao = new SpeDictLibDao();

                // Deletes a single word by its Id. Any exception becomes false after logging.
                return speDictDao.DeleteSpeDictLib(m_SpeDictLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSpeDictLib", className);
                return false;
            }

        }
        /// <summary>
        /// 更新专用词表中的指定一个专用词（不执行更新，始终返回false）
        /// </summary>
        /// <param name="speDb">要更新的专用词</param>
        /// <returns>更新状态</returns>
        public bool UpdateSpeDictLib(SpeDictLib speDb)
        {
            return false;
        }
        /// <summary>
        /// 获取专用词表中全部专用词的数据
        /// </summary>
        /// <returns>返回专用词表中全部专用词的数据</returns>
        public IQueryable<SpeDictLib> GetAllSpeDictLib()
        {
            // There is no try/catch here, so an exception from the DAO propagates to the caller
            // instead of turning into null.
            SpeDictLibDao speDictDao = new SpeDictLibDao();

            return speDictDao.GetAllSpeDictLib();
        }

        /// <summary>
        /// 根据专用词Id获取专用词信息
        /// </summary>
        /// <param name="speDbId">专用词Id</param>
        /// <returns>专用词数据</returns>
        public SpeDictLib GetSpeDictLibById(int speDbId)
        {
            try
            {
                SpeDictLibDao speDictDao = new SpeDictLibDao();

                return speDictDao.GetSpeDictLibById(speDbId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSpeDictLibById", className);
                return null;
            }

        }

        /// <summary>
        /// 根据word获取专用词信息
        /// </summary>
        /// <param name="word">专用词</param>
        /// <returns>专用词数据</returns>
        public IQueryable<SpeDictLib> GetSpeDictLibByWord(string word)
        {
            try
            {
                SpeDictLibDao speDictDao = new SpeDictLibDao();

                // The result is a query over entries rather than a single entry. Null signals a
                // caught exception.
                return speDictDao.GetSpeDictLibByWord(word);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSpeDictLibByWord", className);
                return null;
            }

        }
        /// <summary>
        /// 根据专用词的集合，返回词的信息
        /// </summary>
        /// <param name="wordList">专用词的集合</param>
        /// <returns>返回词的信息</returns>
        public List<SpeDictLib> GetSpeDictLibByWordList(List<string> wordList)
        {
            try
            {
                SpeDictLibDao speDicDao = new SpeDictLibDao();

                // Looks up a whole list of words in one call and returns a materialised List
                // rather than a query. Null signals a caught exception.
                return speDicDao.GetSpeDictLibByWordList(wordList);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSpeDictLibByWordList", className);
                return null;
            }

        }

        /// <summary>
        /// Lists all entries as SpeDictWord objects, a different type from SpeDictLib. On any
        /// exception it returns null without calling PrintLog.
        /// </summary>
        public List<WriteSysEntity.DBEntity.SpeDictWord> SelectAllSpeDictLib()
        {
            try
            {
                SpeDictLibDao speDictlibDao = new SpeDictLibDao();

                return speDictlibDao.SelectAllSpeDictLib();
            }
            catch (Exception)
            {
                return null;
            }
        }

    }

}
