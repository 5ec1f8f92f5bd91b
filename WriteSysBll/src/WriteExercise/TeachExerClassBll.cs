/*
 * Manages the links between teacher exercises and classes: create, update, delete by link Id, by
 * exercise Id or by class Id, and fetch by link Id, by exercise, by class or all. Each method
 * creates a TeachExerClassDao over the DBContext held by the instance, passes its argument through
 * and returns the DAO's answer. The context comes from DBContextManager or from the caller through
 * the second constructor. Exceptions are logged under the method's name and className and replaced
 * by false or null, so callers learn of a failure only through the return value.
 */
namespace WriteSysBll.WriteExercise
{
    //---------------------------------
    //类名称：TeachExerClassBll
    //功能描述：教师练习班业务逻辑类，进行教师练习班数据的增、删、改、查等
    //---------------------------------

    using System; //引用命名空间
    using System.Linq;

    using WriteSysUtil;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBEntity;
    using WriteSysDao.WriteExercise;
    using WriteSysLinq;
    using WriteSysEntity.DBManager;


    public class TeachExerClassBll
    {
        /// <summary>
        /// Logged alongside each method name so log entries can be traced to this class.
        /// </summary>
        private const string className = "TeachExerClassBll";       //定义操作类TeachExerClassBll

        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeachExerClassBll()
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
        public TeachExerClassBll(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入教师练习班关系
        /// </summary>
        /// <param name="m_TeachExerClass">插入的教师练习班关系实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertTeachExerClass(TeachExerClass m_TeachExerClass)
        {
            try
            {
                // Each call makes a fresh DAO, but all of them receive the same DBContext field;
                // this shared field is what ties the operations on one instance together.
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                return m_TeachExerClassDao.InsertTeachExerClass(m_TeachExerClass);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertTeachExerClass", className);
                return false;
            }

        }


        /// <summary>
        /// 更新教师练习班关系
        /// </summary>
        /// <param name="m_TeachExerClass">更新的教师练习班关系实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool UpdateTeachExerClass(TeachExerClass m_TeachExerClass)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // The entity passed in determines which link is updated. The DAO's boolean is
                // returned unchanged unless an exception is thrown.
                return m_TeachExerClassDao.UpdateTeachExerClass(m_TeachExerClass);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateTeachExerClass", className);
                return false;
            }

        }


        /// <summary>
        /// 删除教师练习班关系
        /// </summary>
        /// <param name="m_TeachExerClassId">删除教师练习班关系Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteTeachExerClass(int m_TeachExerClassId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                return m_TeachExerClassDao.DeleteTeachExerClass(m_TeachExerClassId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTeachExerClass", className);
                return false;
            }

        }


        /// <summary>
        /// 根据教师练习班关系Id获教师练习班关系实体类
        /// </summary>
        /// <param name="m_TeachExerClassId">教师练习班关系Id</param>
        /// <returns>成功:教师练习班关系实体类   失败：返回null</returns>
        public TeachExerClass GetTeachExerClassById(int m_TeachExerClassId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // Null here means the catch ran; the log entry under GetTeachExerClassById holds
                // the exception message.
                return m_TeachExerClassDao.GetTeachExerClassById(m_TeachExerClassId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTeachExerClassById", className);
                return null;
            }

        }

        /// <summary>
        /// 获取所有的教师练习班关系
        /// </summary>
        /// <returns>成功:教师练习班关系集  失败:null</returns>
        public IQueryable<TeachExerClass> GetAllTeachExerClass()
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // IQueryable lets callers narrow the set further. If the DAO returns a deferred
                // query, database errors surface when the caller enumerates it, outside this
                // catch.
                return m_TeachExerClassDao.GetAllTeachExerClass();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTeachExerClass", className);
                return null;
            }

        }

        /// <summary>
        /// 根据练习Id获取教师练习班关系
        /// </summary>
        /// <param name="ExerId">练习Id</param>
        /// <returns>成功：返回教师练习班关系; 失败：null</returns>
        public IQueryable<TeachExerClass> GetTeachExerClassByExerId(int ExerId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // Returns a set of links for one exercise Id rather than a single link, because
                // the return type is a query.
                return m_TeachExerClassDao.GetTeachExerClassByExerId(ExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTeachExerClassByExerId", className);
                return null;
            }

        }

        /// <summary>
        /// 根据班级Id获取教师练习班关系
        /// </summary>
        /// <param name="ClassId">班级Id</param>
        /// <returns>成功：返回教师练习班关系; 失败：null</returns>
        public IQueryable<TeachExerClass> GetTeachExerClassByClassId(int ClassId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // Counterpart of GetTeachExerClassByExerId that filters the links by class Id
                // instead of by exercise Id.
                return m_TeachExerClassDao.GetTeachExerClassByClassId(ClassId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTeachExerClassByClassId", className);
                return null;
            }

        }


        /// <summary>
        /// 根据练习Id删除对应教师练习班关系
        /// </summary>
        /// <param name="m_TeachExerId">练习Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteTeachExerClassByExerId(int m_TeachExerId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // Removes links by exercise Id rather than by link Id. False means either the DAO
                // reported failure or an exception was caught.
                return m_TeachExerClassDao.DeleteTeachExerClassByExerId(m_TeachExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTeachExerClassByExerId", className);
                return false;
            }

        }


        /// <summary>
        /// 根据班级Id删除对应教师练习班关系
        /// </summary>
        /// <param name="m_ClassId">班级Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteTeachExerClassByClassId(int m_ClassId)
        {
            try
            {
                TeachExerClassDao m_TeachExerClassDao = new TeachExerClassDao(DBContext);

                // Removes the links for one class. As with every write in this class, a thrown
                // exception is logged and reported as false.
                return m_TeachExerClassDao.DeleteTeachExerClassByClassId(m_ClassId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTeachExerClassByClassId", className);
                return false;
            }

        }

    } //Class end

} //namespace and WriteSysBll.WriteExercise end
