/*
 * Business layer for the proverb library: insert, update, delete, fetch by Id, fetch all, text
 * searches with and without a level, and lookup by category. Each method creates a ProverbDao over
 * the instance's DBContext and forwards its arguments. The context comes either from
 * DBContextManager in the parameterless constructor or from the caller, which lets several
 * business objects work through the same context. Every method catches exceptions, logs the
 * message with its method name and className, and returns false for writes or null for queries.
 */
namespace WriteSysBll.WriteDict
{
    //---------------------------------
    //类名称：ProverbBll
    //功能描述：谚语库业务逻辑类，进行谚语库数据的增、删、改、查等
    //---------------------------------

    using System; //引用命名空间
    using System.Linq;

    using WriteSysEntity.DB;
    using WriteSysDao.WriteDict;
    using WriteSysLinq;
    using WriteSysUtil;
    using WriteSysEntity.DBManager;


    public class ProverbBll
    {
        /// <summary>
        /// Tag passed to every PrintLog call in this class.
        /// </summary>
        private const string className = "ProverbBll";       //定义操作类ProverbBll


        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProverbBll()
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
        public ProverbBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入谚语
        /// </summary>
        /// <param name="m_Proverb">谚语实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertProverb(Proverb m_Proverb)
        {
            try
            {
                // Each call gets a fresh DAO but the same context object, so work done by earlier
                // calls on this instance is visible to it.
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                return m_ProverbDao.InsertProverb(m_Proverb);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertProverb", className);
                return false;
            }

        }


        /// <summary>
        /// 更新谚语
        /// </summary>
        /// <param name="m_Proverb">更新的谚语实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool UpdateProverb(Proverb m_Proverb)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                return m_ProverbDao.UpdateProverb(m_Proverb);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateProverb", className);
                return false;
            }

        }


        /// <summary>
        /// 删除谚语
        /// </summary>
        /// <param name="m_ProverbId">删除谚语Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteProverb(int m_ProverbId)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                return m_ProverbDao.DeleteProverb(m_ProverbId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteProverb", className);
                return false;
            }

        }


        /// <summary>
        /// 根据谚语Id获谚语实体类
        /// </summary>
        /// <param name="m_ProverbId">谚语Id</param>
        /// <returns>成功:谚语实体类   失败：返回null</returns>
        public Proverb GetProverbById(int m_ProverbId)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                // A null result may come from the catch below, so null alone does not show what
                // went wrong; the log entry under GetProverbById holds the exception message.
                return m_ProverbDao.GetProverbById(m_ProverbId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbById", className);
                return null;
            }

        }

        /// <summary>
        /// 获取所有的谚语
        /// </summary>
        /// <returns>成功:谚语集  失败:null</returns>
        public IQueryable<Proverb> GetAllProverb()
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                // Returned as IQueryable, so callers can still add filters, ordering or paging
                // before the query runs.
                return m_ProverbDao.GetAllProverb();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllProverb", className);
                return null;
            }

        }

        /// <summary>
        /// 根据查询条件查询相关数据
        /// </summary>
        /// <param name="modelContent">谚语</param>
        /// <param name="modelMeaning">谚语意义</param>
        /// <param name="cmbLevel">级别</param>
        /// <returns>满足查询条件的数据</returns>
        public IQueryable<Proverb> GetProverbByStringCondition1(string modelContent, string modelMeaning,int cmbLevel)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                // Adds the level value to the same two text inputs that
                // GetProverbByStringCondition takes. All three arguments go to the DAO unchanged.
                return m_ProverbDao.GetProverbByStringCondition1(modelContent, modelMeaning,cmbLevel);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbByStringCondition", className);
                return null;
            }

        }
        /// <summary>
        /// 根据查询条件查询相关数据（去掉级别控件的查询）
        /// </summary>
        /// <param name="modelContent">谚语</param>
        /// <param name="modelMeaning">谚语意义</param>
        /// <returns>满足查询条件的数据</returns>
        public IQueryable<Proverb> GetProverbByStringCondition(string modelContent, string modelMeaning)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                // The same search without the level argument. Like the levelled variant, it
                // returns null when an exception is caught.
                return m_ProverbDao.GetProverbByStringCondition(modelContent, modelMeaning);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbByStringCondition1", className);
                return null;
            }

        }
        /// <summary>
        /// 根据谚语分类ID获取谚语
        /// </summary>
        /// <param name="m_TypeId">谚语分类Id</param>
        /// <returns>成功：返回谚语集; 失败：null</returns>
        public IQueryable<Proverb> GetProverbByTypeId(int m_TypeId)
        {
            try
            {
                ProverbDao m_ProverbDao = new ProverbDao(DBContext);

                // Filters proverbs by category Id. Null here means an exception was caught and
                // logged, not that the category is empty.
                return m_ProverbDao.GetProverbByTypeId(m_TypeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetProverbByTypeId", className);
                return null;
            }

        }


    } //Class end

} //namespace and WriteSysBll.WriteDict end
