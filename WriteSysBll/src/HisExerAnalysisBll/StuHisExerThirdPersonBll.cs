/*
 * Passes create, delete, lookup and count requests for a history exercise's third-person pronoun
 * records through to StuHisExerThirdPersonDao. Each call builds a new DAO over the one
 * WriteSysEntities context taken in the constructor. Every method catches any exception and logs
 * its message with the method name and className through WriteSysLog.PrintLog. It then turns the
 * failure into a neutral result: false for inserts and deletes, null for the query and 0 for the
 * count. Callers therefore cannot tell a failure from an empty or false answer without checking
 * the log.
 */
using System;
using System.Linq;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.HisExerAnalysisBll
{
    /// <summary>
    /// 学生历史习作第三人称表（StuHisExerThirdPerson）的业务处理类
    /// </summary>
    public class StuHisExerThirdPersonBll
    {
        /// <summary>
        /// Written into every log entry as the class tag, so a failure can be traced to this
        /// business class.
        /// </summary>
        private const string className = "StuHisExerThirdPersonBll";
        /// <summary>
        /// Context shared by every DAO this object creates. Only the constructor sets it, so all
        /// calls on one instance work through the same context.
        /// </summary>
        private WriteSysEntities DBContext;

        public StuHisExerThirdPersonBll()
        {
            // Any exception from the context manager is discarded. The object is still built, but
            // DBContext stays null and every later DAO receives null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 添加历史习作第三人称表中的信息--包括代词，替换代词
        /// </summary>
        /// <param name="m_StuHisExerThirdPerson">历史习作第三人称表实体</param>
        /// <returns>是否插入成功</returns>
        public bool InsertStuHisExerThirdPerson(StuHisExerThirdPerson m_StuHisExerThirdPerson)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao StuHisExerThirdPersonDao = new WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao(DBContext);
                // The DAO's own boolean is returned unchanged; only an exception becomes false.
                return StuHisExerThirdPersonDao.InsertStuHisExerThirdPerson(m_StuHisExerThirdPerson);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertStuHisExerThirdPerson", className);
                return false;
            }
        }

        /// <summary>
        /// 删除历史习作第三人称表中的信息
        /// </summary>
        /// <param name="m_StuHisExerThirdPersonId">历史习作第三人称表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteStuHisExerThirdPerson(int m_StuHisExerThirdPersonId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao StuHisExerThirdPersonDao = new WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao(DBContext);
                return StuHisExerThirdPersonDao.DeleteStuHisExerThirdPerson(m_StuHisExerThirdPersonId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerThirdPerson", className);
                return false;
            }
        }

        /// <summary>
        /// 根据历史习作Id查询对应的第三人代词替换表中的代词列表,将学生写的历史中三人代词替换后以便进行使用
        /// </summary>
        /// <param name="m_StuHisExerId">历史习作Id</param>
        /// <returns>历史习作第三人称表实体</returns>
        public IQueryable<StuHisExerThirdPerson> GetStuHisExerThirdPersonById(int m_StuHisExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao StuHisExerThirdPersonDao = new WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao(DBContext);
                // The result is returned as a query. If it is deferred, errors raised while a
                // caller enumerates it happen outside this try block and are not logged here.
                return StuHisExerThirdPersonDao.GetStuHisExerThirdPersonById(m_StuHisExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetStuHisExerThirdPersonById", className);
                return null;
            }
        }

        /// <summary>
        /// 历史习作第三人称表中查询的人代词替换个数,用于批阅作文时计算幅度使用
        /// </summary>
        /// <param name="m_StuHisExerId">历史习作Id</param>
        /// <returns>历史习作第三人称表中查询的人代词替换个数</returns>
        public int GetHisThirdCount(int m_StuHisExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao StuHisExerThirdPersonDao = new WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao(DBContext);
                return StuHisExerThirdPersonDao.GetHisThirdCount(m_StuHisExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetHisThirdCount", className);
                // A failure reads as zero replacements, the same as a history exercise that has no
                // rows.
                return 0;
            }
        }

        /// <summary>
        /// 根据教师习作Id删除习作中第三人称信息表
        /// </summary>
        /// <param name="m_TeachExerId">教师习作Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteStuHisExerThirdPerson_TeachExerId(int m_TeachExerId)
        {
            try
            {
                WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao StuHisExerThirdPersonDao = new WriteSysDao.HisExerAnalysis.StuHisExerThirdPersonDao(DBContext);
                // Filters by teacher exercise id instead of a row id. The DAO decides which rows
                // match and what counts as success.
                return StuHisExerThirdPersonDao.DeleteStuHisExerThirdPerson_TeachExerId(m_TeachExerId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteStuHisExerThirdPerson_TeachExerId", className);
                return false;
            }
        }
    }
}
