/*
 * Wraps data access for the negative material of students' past exercises. Each public method
 * builds a StuHisExerNegativeWordDao over the shared DBContext, passes its argument through and
 * returns the DAO's result. The constructor fetches the context once, and every call on the
 * instance reuses it, so all operations through one object go through the same context. Any
 * exception thrown by the DAO is logged with the method name and this class's name, then turned
 * into a failure value: false for writes, null for the query and 0 for the count.
 */
namespace WriteSysBll.HisExerAnalysisBll
{
    //---------------------------------
    //类名称：StuHisExerNegativeWordBll
    //功能描述：学生历史练习反面素材库业务逻辑类，进行学生历史练习反面素材数据的增、删
    //---------------------------------

    using System; //引用命名空间
    using System.Linq;

    using WriteSysUtil;
    using WriteSysEntity.DB;
    using WriteSysEntity.DBManager;
    using WriteSysDao.HisExerAnalysis;

    public class StuHisExerNegativeWordBll
    {
        /// <summary>
        /// Passed as the last argument of WriteSysLog.PrintLog, so each log entry records which
        /// business class caught the exception.
        /// </summary>
        private const string className = "StuHisExerNegativeWordBll";       //定义操作类StuHisExerNegativeWordBll

        //创建实体类
        private WriteSysEntities DBContext;

        /// <summary>
        /// 构造函数
        /// </summary>
        public StuHisExerNegativeWordBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext(); ;
            }
            catch (Exception e)
            { }

        }


        /// <summary>
        /// 插入学生历史练习反面素材库
        /// </summary>
        /// <param name="CoorConjunction">插入的反面素材实体类</param>
        /// <returns>成功/失败：true / false</returns>
        public bool InsertStuHisExerNegativeWord(StuHisExerNegativeWord CoorConjunction)
        {
            try
            {
                // A new DAO is built on each call, but always over the same DBContext field, so
                // the insert here and the deletes below act through one context.
                StuHisExerNegativeWordDao m_StuHisExerNegativeWordDao = new StuHisExerNegativeWordDao(DBContext);

                return m_StuHisExerNegativeWordDao.InsertStuHisExerNegativeWord(CoorConjunction);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerNegativeWord", className);
                return false;
            }

        }

        /// <summary>
        /// 删除学生历史练习反面素材库
        /// </summary>
        /// <param name="m_StuHisExerNegativeWordId">删除反面素材Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteStuHisExerNegativeWord(int m_StuHisExerNegativeWordId)
        {
            try
            {
                StuHisExerNegativeWordDao m_StuHisExerNegativeWordDao = new StuHisExerNegativeWordDao(DBContext);

                return m_StuHisExerNegativeWordDao.DeleteStuHisExerNegativeWord(m_StuHisExerNegativeWordId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerNegativeWord", className);
                return false;
            }

        }

        /// <summary>
        /// 根据练习Id获反面素材库
        /// </summary>
        /// <param name="m_StuHisExerId">练习Id</param>
        /// <returns>成功:反面素材库实体类   失败：返回null</returns>
        public IQueryable<StuHisExerNegativeWord> GetStuStuHisExerNegativeWordById(int m_StuHisExerId)
        {
            try
            {
                StuHisExerNegativeWordDao m_StuHisExerNegativeWordDao = new StuHisExerNegativeWordDao(DBContext);

                return m_StuHisExerNegativeWordDao.GetStuHisExerNegativeWordById(m_StuHisExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuStuHisExerNegativeWordById", className);
                // Null is the failure marker, and callers must test for it before composing or
                // enumerating the query. If the DAO returns a deferred query, errors raised when
                // it runs surface in the caller, outside this catch.
                return null;
            }

        }



        /// <summary>
        /// 返回一次练习中反面素材次数
        /// </summary>
        /// <param name="m_StuHisExerId">历史练习Id</param>
        /// <returns>返回一次练习中反面素材总次数</returns>
        public int GetHisDemproCount(int m_StuHisExerId)
        {
            try
            {
                StuHisExerNegativeWordDao m_CoorConjDao = new StuHisExerNegativeWordDao(DBContext);

                return m_CoorConjDao.GetHisDemproCount(m_StuHisExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetHisDemproCount", className);
                // An exercise with no negative-material records may also give 0, so the value
                // alone does not tell a caller whether a failure occurred.
                return 0;
            }
        }

        /// <summary>
        /// 根据教师练习Id删除对应学生历史练习反面素材库
        /// </summary>
        /// <param name="m_TeachExerId">教师练习Id</param>
        /// <returns>成功/失败：true / false</returns>
        public bool DeleteStuHisExerNegativeWord_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuHisExerNegativeWordDao m_StuHisExerNegativeWordDao = new StuHisExerNegativeWordDao(DBContext);

                // Removes records by teacher exercise Id rather than by record Id. The true or
                // false result comes straight from the DAO unless an exception is caught.
                return m_StuHisExerNegativeWordDao.DeleteStuHisExerNegativeWord_TeachExerId(m_TeachExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerNegativeWord_TeachExerId", className);
                return false;
            }

        }



    } //Class end

} //namespace and WriteSysBll.HisExerAnalysisBll end
