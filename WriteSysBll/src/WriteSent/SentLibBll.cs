/*
 * Business layer for the sentence library. It covers adding, updating and deleting sentences;
 * lookups by Id, source dictionary, prefix, theme, category and article type; paged search and
 * counts; and a similarity check. Each method constructs a SentLibDao over the instance's
 * DBContext and forwards to it, so every call on one object goes through the same context. The
 * context comes from DBContextManager or from the caller through the second constructor.
 * Exceptions are logged with className and a method tag and turned into false, null or 0;
 * SentCheck also fills its out parameters with an empty message and an empty list.
 */
namespace WriteSysBll.WriteSent
{
    //---------------------------------
    //类名称：SentLibBll
    //功能描述：句子库业务逻辑类，进行句子库数据的增、删、改、查等
    //---------------------------------

    using System; //引用命名空间
    using System.Collections.Generic;

    using WriteSysUtil;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBEntity;
    using WriteSysEntity.DBManager;
    using WriteSysDao.WriteSent;
    using System.Linq;

    public class SentLibBll
    {
        /// <summary>
        /// Tag passed to PrintLog with each caught exception.
        /// </summary>
        private const string className = "SentLibBll";       //定义操作类SentLibBll

        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SentLibBll()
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
        public SentLibBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入句子
        /// </summary>
        /// <param name="m_SentLib">句子对象</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertSentLib(SentLib m_SentLib)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // Forwards to the DAO's AddSentence. InsertASent below calls the DAO's InsertASent
                // instead, so the two insert entry points reach different DAO methods.
                return m_SentLibDao.AddSentence(m_SentLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentLib", className);
                return false;
            }

        }
        /// <summary>
        /// 插入一个句子
        /// </summary>
        /// <param name="m_SentLib">要插入的句子对象</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertASent(SentLib m_SentLib)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);
                // The DAO result is held in a local and returned as is; only an exception changes
                // it to false.
                bool m_state = m_SentLibDao.InsertASent(m_SentLib);

                return m_state;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertSentLib", className);
                return false;
            }

        }
        /// <summary>
        /// 更新句子库
        /// </summary>
        /// <param name="m_SentLib">更新的句子实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool UpdateSentLib(SentLib m_SentLib)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                return m_SentLibDao.UpdateSentLib(m_SentLib);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateSentLib", className);
                return false;
            }

        }


        /// <summary>
        /// 删除句子库
        /// </summary>
        /// <param name="m_SentLibId">删除句子Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteSentLib(int m_SentLibId)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // Calls DeleteSentLib on the DAO, whereas DeleteASent below calls DeleteSentById.
                return m_SentLibDao.DeleteSentLib(m_SentLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentLib", className);
                return false;
            }

        }
        /// <summary>
        /// 根据SentLib中的唯一主键Id删除有SentSimilarity外键依赖的数据
        /// </summary>
        /// <param name="m_SentLibId">句子唯一键</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteASent(int m_SentLibId)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // Forwards to DeleteSentById. The boolean comes from the DAO unless an exception
                // is caught.
                return m_SentLibDao.DeleteSentById(m_SentLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteSentLib", className);
                return false;
            }

        }

        /// <summary>
        /// 根据句子Id获取句子信息
        /// </summary>
        /// <param name="m_SentLibId">句子唯一Id</param>
        /// <returns>成功:句子实体类   失败：返回null</returns>
        public SentLib GetSentLibById(int m_SentLibId)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                return m_SentLibDao.GetSentLibById(m_SentLibId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentLibById", className);
                return null;
            }

        }


        /// <summary>
        /// 获取句子库中的所有句子
        /// </summary>
        /// <returns>成功:句子集 失败:null</returns>
        public IQueryable<SentLib> GetAllSentLib()
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // GetSysLibCountByThemeId also uses this DAO method as the base query for its
                // per-theme count.
                return m_SentLibDao.GetAllSentLib();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllSentLib", className);
                return null;
            }

        }


        /// <summary>
        /// 根据句子的来源字典获取句子库中的句子
        /// </summary>
        /// <param name="m_dict">句子来源字典</param>
        /// <returns>成功：返回句子库句子集; 失败：null</returns>
        public IQueryable<SentLib> GetSentLibByDict(string m_dict)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // The source-dictionary string goes to the DAO unchanged. A null result here comes
                // from the catch.
                return m_SentLibDao.GetSentLibByDict(m_dict);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentLibByDict", className);
                return null;
            }

        }



        /// <summary>
        /// 根据关键字获取以其开头的句子
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <returns>句子库中的句子集:成功 null:失败</returns>
        public IQueryable<SentLib> GetSentLibByStartWith(string keyword)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);

                // Prefix search on keyword. Results come back as a query, so callers can page or
                // order them before it runs.
                return sentLibDao.GetSentLibByStartWith(keyword);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentLibByStartWith", className);
                return null;
            }

        }

        /// <summary>
        /// 在原有筛选条件下根据主题进一步筛选
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <param name="themeList">主题列表</param>
        /// <returns>句子库中的句子集:成功 null:失败</returns>
        public IQueryable<SentLib> GetSentLibByStartWithByTheme(string keyword, List<int?> themeList)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // The same prefix search narrowed by themeList. The list of nullable ints is
                // passed through unchanged.
                return sentLibDao.GetSentLibByStartWithByTheme(keyword, themeList);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentLibByStartWithByTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 根据查询条件查找相关句子
        /// </summary>
        /// <param name="srcSent">查询句子</param>
        /// <param name="categoryID">句子范式分类Id</param>
        /// <param name="articleTypeID">文章类型Id</param>
        /// <returns>句子集:成功 null:失败</returns>
        public IQueryable<SentLib> GetSentByConditions(string srcSent, int categoryID, int articleTypeID)
        {
            try
            {
                SentLibDao sentDao = new SentLibDao(DBContext);

                // The DAO's result is returned without further filtering.
                IQueryable<SentLib> contraSentSet = sentDao.GetSentByConditions(srcSent, categoryID, articleTypeID);
                return contraSentSet;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentByConditions", className);
                return null;
            }

        }

        /// <summary>
        /// Passes a category Id and an article type Id to the DAO's GetAllSentByCataOrArtic, which
        /// decides how the two are combined. Null signals a caught exception.
        /// </summary>
        public IQueryable<SentLib> GetAllSentByCataOrArtic(int categoryID, int articleTypeID)
        {
            try
            {
                SentLibDao sentDao = new SentLibDao(DBContext);

                IQueryable<SentLib> contraSentSet = sentDao.GetAllSentByCataOrArtic(categoryID, articleTypeID);
                return contraSentSet;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentByConditions", className);
                return null;
            }

        }


        /// <summary>
        /// 根据查询条件查询相关数据
        /// </summary>
        /// <param name="m_SrcSent">原句</param>
        /// <param name="ThemeList">分类集合</param>
        /// <param name="page">分页信息</param>
        /// <returns>满足查询条件的数据</returns>
        public IQueryable<SentLib> GetSentLibByStringCondition(string m_SrcSent, List<int?> ThemeList, PageInfo page)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);


                // Paging settings travel in the PageInfo object to the DAO; this layer adds no
                // paging of its own.
                return m_SentLibDao.GetSentLibByStringCondition(m_SrcSent, ThemeList, page);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetWriteSkillByStringCondition", className);
                return null;
            }

        }
        /// <summary>
        /// 句子搜索
        /// </summary>
        /// <param name="sentword">搜索词</param>
        /// <param name="ThemeList">分类集合</param>
        /// <returns>满足条件的句子数，失败返回0</returns>
        public int getAllSentCountByPro(string sentword, List<int?> ThemeList)
        {
            try
            {
                SentLibDao m_SentLibDao = new SentLibDao(DBContext);

                // Takes the same kind of search word and theme list as GetSentLibByStringCondition
                // but returns a count. A count of 0 is also the failure value, so the caller
                // cannot tell a failure apart from no matches.
                return m_SentLibDao.getAllSentCountByPro(sentword, ThemeList);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "getAllSentCountByPro", className);
                return 0;
            }
        }
        /// <summary>
        /// 检查句子是否存在
        /// </summary>
        /// <param name="sent">待检查的句子</param>
        /// <param name="matchSum">匹配度</param>
        /// <param name="TopCount">取top </param>
        /// <param name="pMsg">返回信息</param>
        /// <param name="memSentList">匹配的句子列表</param>
        /// <returns>检查状态，失败返回0</returns>
        public int SentCheck(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList)
        {
            try
            {
                SentLibDao sentDao = new SentLibDao(DBContext);

                // The DAO call assigns pMsg and memSentList. C# requires both out parameters to be
                // set before the method returns, which is why the catch below assigns them too.
                int status = sentDao.SentCheck(sent, matchSum, TopCount, out pMsg, out memSentList);
                return status;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSentByConditions", className);
                // On failure the caller gets an empty message and an empty, non-null list, so it
                // can iterate memSentList without a null check. Status 0 marks the failure.
                pMsg = "";
                memSentList = new List<MatchSent>();
                return 0;
            }

        }

        /// <summary>
        /// 系统句库中某话题的句子数（语料库检索按每1000句分段）
        /// </summary>
        /// <param name="themeId">话题Id</param>
        /// <returns>句子数，失败返回0</returns>
        public int GetSysLibCountByThemeId(int themeId)
        {
            try
            {
                // Count with a lambda on an IQueryable is handed to the query provider, so if
                // GetAllSentLib returns a database query the counting runs there without loading
                // the sentences. For example, with three rows whose ThemeId equals 7,
                // GetSysLibCountByThemeId(7) returns 3.
                return new SentLibDao(DBContext).GetAllSentLib().Count(p => p.ThemeId == themeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetSysLibCountByThemeId", className);
                return 0;
            }
        }
    } //Class end

} //namespace and WriteSysBll.WriteSent end
