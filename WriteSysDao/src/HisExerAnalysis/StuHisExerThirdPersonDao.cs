/*
 * Reads, counts, adds and removes the StuHisExerThirdPerson comment rows of a student's history
 * answer through one WriteSysEntities context. Each write stages its change and calls SaveChanges,
 * returning true when at least one entry was written. Each failure is logged to WriteSysLog with
 * the method and class names, then rethrown. Removal goes either by StuHisExerId or, through the
 * StuHistoryExer navigation, by the exercise's TeachExerID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WriteSysDao.HisExerAnalysis
{
    using WriteSysEntity.DB;
    using WriteSysUtil;

    /// <summary>
    /// 家长评语数据访问实现类
    /// </summary>
    public class StuHisExerThirdPersonDao
    {
        private const string className = "StuHisExerThirdPersonDao";

        /// <summary>
        /// Every method queries and saves through this context, and the class never disposes it.
        /// </summary>
        private WriteSysEntities DBContext = null;
        public StuHisExerThirdPersonDao() {
            // If GetDBContext throws, the exception is discarded and DBContext stays null, so the
            // first later call fails inside its own try block, where it is logged and rethrown.
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// 数据上下文传入
        /// </summary>
        /// <param name="mDBContext"></param>
        public StuHisExerThirdPersonDao(WriteSysEntities mDBContext) 
        {
            // Because every write here calls SaveChanges, a shared context also commits any
            // changes that other code has pending on it.
            this.DBContext = mDBContext;
        }
        
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="m_StuHisExerThirdPerson">实体</param>
        /// <returns></returns>
        public bool InsertStuHisExerThirdPerson(StuHisExerThirdPerson m_StuHisExerThirdPerson)
        {
            try
            {
                this.DBContext.AddToStuHisExerThirdPerson(m_StuHisExerThirdPerson);
                // SaveChanges returns the number of state entries written, so one new row gives 1
                // and the method returns true.
                int i = this.DBContext.SaveChanges();
                if (i < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerThirdPerson", className);
                throw ex;
            }

        }

        /// <summary>
        /// 根据历史作答编号删除家长评语
        /// </summary>
        /// <param name="m_StuHisExerId">历史编号</param>
        /// <returns></returns>
        public bool DeleteStuHisExerThirdPerson(int m_StuHisExerId)
        {
            try
            {
                // First() throws when the answer has no comment; that is logged and rethrown. With
                // several comments, all of them are removed.
                StuHisExerThirdPerson StuHisExerThirdPerson = this.DBContext.StuHisExerThirdPerson.Where(p => p.StuHisExerId == m_StuHisExerId).First();
                // ToList loads every match before any DeleteObject call, so the context's tracked
                // set is not changed while the query is still being read.
                foreach (StuHisExerThirdPerson item in this.DBContext.StuHisExerThirdPerson.Where(p => p.StuHisExerId == m_StuHisExerId).ToList())
                    this.DBContext.DeleteObject(item);
                // One SaveChanges removes every staged row, so three comments give 3 and the
                // method returns true.
                int temp = this.DBContext.SaveChanges();
                if (temp < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerThirdPerson", className);
                throw ex;
            }
        }


        
        /// <summary>
        /// 根据历史作答编号获取家长评语
        /// </summary>
        /// <param name="m_StuHistoryExerId">历史记录编号</param>
        /// <returns></returns>
        public IQueryable<StuHisExerThirdPerson> GetStuHisExerThirdPersonById(int m_StuHistoryExerId)
        {
            try
            {
                // This only builds the query, which runs when the caller enumerates it, so
                // database errors surface there and not in this catch block.
                var query = from m in this.DBContext.StuHisExerThirdPerson
                            where m.StuHisExerId == m_StuHistoryExerId
                            select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerThirdPersonById", className);
                throw ex;
            }
        }


        /// <summary>
        /// 获得历史作答评语数量
        /// </summary>
        /// <param name="StuHisExerId">学生历史作答ID</param>
        /// <returns></returns>
        public int GetHisThirdCount(int StuHisExerId) 
        {
            try
            {
                var query = from m in this.DBContext.StuHisExerThirdPerson

                            where m.StuHisExerId == StuHisExerId

                            select m;
                // Count runs at once as a database count, so failures are caught, logged and
                // rethrown here, and an answer with no comments gives 0.
                return query.Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisThirdCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据删除习题编号删除家长评语信息
        /// </summary>
        /// <param name="m_TeachExerId">删除习题编号</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteStuHisExerThirdPerson_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The filter goes through the StuHistoryExer navigation and reaches comments on
                // every history answer of the exercise in one query.
                List<StuHisExerThirdPerson> StuHisExerThirdPerson = this.DBContext.StuHisExerThirdPerson.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuHisExerThirdPerson item in StuHisExerThirdPerson)
                {
                    this.DBContext.DeleteObject(item);
                }
                int temp = this.DBContext.SaveChanges();
                // When nothing matches, nothing is staged, so SaveChanges returns 0 and the method
                // returns false instead of throwing.
                if (temp < 1) return false;
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerThirdPerson_TeachExerId", className);
                throw ex;
            }
        }
    }
}
