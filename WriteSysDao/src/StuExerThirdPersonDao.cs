/*
 * Keeps the third-person substitution statistics rows of student essays, through an Entity
 * Framework context from DBContextManager or from the caller. Writes stage an add, a field update
 * or a delete and save at once, reporting true when SaveChanges writes at least one entry. Reads
 * filter on StuExerId and return a deferred query, the first match, or a count computed by the
 * database. Errors are logged with the method name and rethrown. The teaching-essay delete reaches
 * rows through the StuExer navigation and removes all of them in one save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao
{
    /// <summary>
    /// 学生作文第三人称替代统计表数据库操作类
    /// </summary>
    public class StuExerThirdPersonDao
    {
        /// <summary>
        /// Used as the class label in each WriteSysLog.PrintLog call below.
        /// </summary>
        private const string className = "StuExerThirdPersonDao";
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        public StuExerThirdPersonDao()
        {
            try
            {
                // Any exception from GetDBContext is discarded, leaving DBContext null. Later
                // calls then throw, and each method logs and rethrows that exception.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception)
            { }
        }

        public StuExerThirdPersonDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // When the caller passes a context shared with other DAOs, each SaveChanges here also
            // writes their pending changes.
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入学生作文第三人称替代统计记录
        /// </summary>
        /// <param name="m_StuExerThirdPerson">学生作文第三人称替代统计记录数据传输类</param>
        /// <returns></returns>
        public bool InsertStuExerThirdPerson(StuExerThirdPerson m_StuExerThirdPerson)
        {
            try
            {
                DBContext.AddToStuExerThirdPerson(m_StuExerThirdPerson);
                // SaveChanges reports how many entries it wrote, so false means nothing was
                // persisted.
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerThirdPerson", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新学生作文第三人称替代统计记录
        /// </summary>
        /// <param name="m_StuExerThirdPerson">学生作文第三人称替代统计记录数据传输类</param>
        /// <returns></returns>
        public bool UpdateStuExerThirdPerson(StuExerThirdPerson m_StuExerThirdPerson)
        {
            try
            {
                // First throws for an unknown id, so a missing row surfaces as a logged exception,
                // not false. Only StuExerId and ThirdPersonContent are copied; other fields of the
                // stored row keep their values.
                StuExerThirdPerson ExerThirdPerson = DBContext.StuExerThirdPerson.First(p => p.StuExerThirdPersonId == m_StuExerThirdPerson.StuExerThirdPersonId);
                ExerThirdPerson.StuExerId = m_StuExerThirdPerson.StuExerId;
                ExerThirdPerson.ThirdPersonContent = m_StuExerThirdPerson.ThirdPersonContent;

                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerThirdPerson", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文第三人称替代统计记录
        /// </summary>
        /// <param name="m_StuExerThirdPersonId">学生作文第三人称替代统计记录编号</param>
        /// <returns></returns>
        public bool DeleteStuExerThirdPerson(int m_StuExerThirdPersonId)
        {
            try
            {
                // The entity must be loaded and tracked before DeleteObject can mark it. A missing
                // id throws from First.
                StuExerThirdPerson m_StuExerThirdPerson = DBContext.StuExerThirdPerson.First(p => p.StuExerThirdPersonId == m_StuExerThirdPersonId);
                DBContext.DeleteObject(m_StuExerThirdPerson);
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerThirdPerson", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据作文编号查询所有学生作文第三人称替代统计记录
        /// </summary>
        /// <param name="m_StuExerId">作文编号</param>
        /// <returns></returns>
        public IQueryable<StuExerThirdPerson> GetAllStuExerThirdPersonById(int m_StuExerId)
        {
            try
            {
                // Returns an unexecuted query. Enumeration happens later in the caller, outside
                // this try block, and needs DBContext to remain usable.
                var query = from m in DBContext.StuExerThirdPerson
                            where m.StuExerId == m_StuExerId
                            select m;
                return query;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerThirdPerson", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据作文编号查询记录
        /// </summary>
        /// <param name="m_StuExerId">作文编号</param>
        /// <returns></returns>
        public StuExerThirdPerson GetStuExerThirdPersonById(int m_StuExerId)
        {
            try
            {
                var query = from m in DBContext.StuExerThirdPerson
                            where m.StuExerId == m_StuExerId
                            select m;

                // Several rows can share one StuExerId, and without an ordering the database picks
                // which one is first. No rows makes First throw, which is logged and rethrown.
                return query.First();
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetStuExerThirdPersonById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据学生作文编号获取第三人称替代统计个数
        /// </summary>
        /// <param name="StuExerId">学生作文编号</param>
        /// <returns></returns>
        public int GetThirdCount(int StuExerId)
        {
            try
            {
                // Count runs at once as a database count. An essay with no rows gives 0 rather
                // than an exception. Each row adds one, whatever its ThirdPersonContent holds.
                var query = (from m in DBContext.StuExerThirdPerson
                             where m.StuExerId == StuExerId
                             select m).Count();

                return query;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "GetThirdCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文第三人称替代统计记录
        /// </summary>
        /// <param name="m_TeachExerId">教学作文编号</param>
        /// <returns></returns>
        public bool DeleteStuExerThirdPerson_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The StuExer navigation lets the query match on the essay's TeachExerID. All
                // matching rows are loaded with ToList before any is marked deleted.
                List<StuExerThirdPerson> m_StuExerThirdPersonList = DBContext.StuExerThirdPerson.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();
                foreach (var m_StuExerThirdPerson in m_StuExerThirdPersonList)
                {
                    DBContext.DeleteObject(m_StuExerThirdPerson);
                }
                // A single SaveChanges removes them together. With no matching rows it writes
                // nothing and the method returns false.
                if (DBContext.SaveChanges() >= 1)
                    return true;

                return false;
            }
            catch (System.Exception ex)
            {
                //抛出错误
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerThirdPerson_TeachExerId", className);
                throw ex;
            }
        }
    }
}
