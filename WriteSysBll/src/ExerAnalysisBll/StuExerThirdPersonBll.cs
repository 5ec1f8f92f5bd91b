/*
 * Forwards third-person reference error records of student exercises to StuExerThirdPersonDao,
 * using the same non-throwing pattern throughout. One context is fetched in the constructor and
 * reused by a new Dao built in every method. Exceptions are logged with a method tag and
 * className, then replaced by false, null or 0. Callers therefore never see an exception from
 * these methods, only those fallback values.
 */
using System;
using WriteSysDao;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysBll.ExerAnalysisBll
{
    /// <summary>
    /// 第三人称业务逻辑层
    /// </summary>
    public class StuExerThirdPersonBll
    {

        /// <summary>
        /// Class tag written with every logged exception.
        /// </summary>
        private const string className = "StuExerThirdPersonBll";

        /// <summary>
        /// Context fetched once in the constructor; every StuExerThirdPersonDao built below shares
        /// this instance.
        /// </summary>
        private WriteSysEntities DBContext;
        public StuExerThirdPersonBll()
        {
            try
            {
                // A failure here is swallowed silently and leaves DBContext null, and nothing
                // retries the fetch later.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// 学生练习表达的第三人称指代错误信息记录添加
        /// </summary>
        /// <param name="m_StuExerThirdPerson">学生练习表达的第三人称指代错误信息对象</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool InsertStuExerThirdPerson(StuExerThirdPerson m_StuExerThirdPerson)
        {
            try
            {
                // The Dao is rebuilt on each call, so inserts, updates and deletes all go through
                // the same context in turn.
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                return TestEc.InsertStuExerThirdPerson(m_StuExerThirdPerson);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerThirdPerson", className);
                // False covers both an exception and a false from the Dao; the log entry is the
                // only way to tell them apart.
                return false;
            }
        }

        /// <summary>
        /// 学生练习表达的第三人称指代错误信息记录修改
        /// </summary>
        /// <param name="m_StuExerThirdPerson">学生练习表达的第三人称指代错误信息对象</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool UpdateStuExerThirdPerson(StuExerThirdPerson m_StuExerThirdPerson)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                return TestEc.UpdateStuExerThirdPerson(m_StuExerThirdPerson);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerThirdPerson", className);

                return false;
            }
        }

        /// <summary>
        /// 学生练习表达的第三人称指代错误信息记录删除
        /// </summary>
        /// <param name="m_StuExerThirdPersonId">学生练习表达的第三人称指代错误信息Id</param>
        /// <returns>成功与否【成功返回True,失败返回False】</returns>
        public bool DeleteStuExerThirdPerson(int m_StuExerThirdPersonId)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                return TestEc.DeleteStuExerThirdPerson(m_StuExerThirdPersonId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerThirdPerson", className);

                return false;
            }
        }

        /// <summary>
        /// 根据学生练习Id获取学生练习表达的第三人称指代错误记录列表
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>学生练习表达的第三人称指代错误记录列表对象</returns>
        public IQueryable<StuExerThirdPerson> GetAllStuExerThirdPersonById(int m_StuExerId)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                // The query is handed back as is; if it runs lazily, failures during enumeration
                // escape this catch and are not logged.
                return TestEc.GetAllStuExerThirdPersonById(m_StuExerId);
            }
            catch (Exception ex)
            {
                // Failures are logged under the tag GetAllStuExerThirdPerson, without the ById
                // suffix, so log searches should use that name.
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerThirdPerson", className);

                return null;
            }
        }

        /// <summary>
        /// 根据学生练习表达的第三人称指代错误Id获取记录
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>学生练习表达的第三人称指代错误记录对象</returns>
        public StuExerThirdPerson GetStuExerThirdPersonById(int m_StuExerId)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                // The parameter, named as a student exercise Id, is passed unchanged to the Dao's
                // single-record lookup; null comes back on an exception.
                return TestEc.GetStuExerThirdPersonById(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerThirdPersonById", className);

                return null;
            }
        }

        /// <summary>
        /// 获取学生练习第三人称表示错误个数
        /// </summary>
        /// <param name="m_StuExerId">学生练习Id</param>
        /// <returns>成功返回要查询的数量 失败返回 0</returns>
        public int GetThirdCount(int m_StuExerId)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                return TestEc.GetThirdCount(m_StuExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetThirdCount", className);

                // A zero here also means no third-person errors, so a failed query and an
                // error-free exercise return the same value.
                return 0;
            }
        }

        /// <summary>
        /// 删除批改练习时生成的第三人称指代错误记录
        /// </summary>
        /// <param name="m_TeachExerId">批改练习ID</param>
        /// <returns></returns>
        public bool DeleteStuExerThirdPerson_TeachExerId(int m_TeachExerId)
        {
            try
            {
                StuExerThirdPersonDao TestEc = new StuExerThirdPersonDao(DBContext);
                // Deletes by corrected exercise Id rather than by record Id; false on an
                // exception.
                return TestEc.DeleteStuExerThirdPerson_TeachExerId(m_TeachExerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerThirdPerson_TeachExerId", className);

                return false;
            }
        }
    }
}
