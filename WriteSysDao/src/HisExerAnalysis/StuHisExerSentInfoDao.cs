/*
 * Keeps the per-sentence detail rows of a student's earlier essays, keyed by the essay id
 * StuHisExerId, through one shared entity context. Rows are added one at a time, read back or
 * counted by essay id, and deleted in bulk either by essay id or by the TeachExerID of the linked
 * StuHistoryExer. Writes report true when SaveChanges saved at least one object; failures are
 * logged with className and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.HisExerAnalysis
{
    /// <summary>
    /// 学生历次作文信息
    /// </summary>
    public class StuHisExerSentInfoDao
    {
        const String className = "StuHisExerSentInfoDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public StuHisExerSentInfoDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="mDBContext">数据库实例</param>
        public StuHisExerSentInfoDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入和保存学生历次作文详细信息
        /// </summary>
        /// <param name="m_StuHisExerSentInfo">学生历次作文详细信息</param>
        /// <returns></returns>
        public bool InsertStuHisExerSentInfo(StuHisExerSentInfo m_StuHisExerSentInfo)
        {
            try
            {
                // Only marks the entity as added; nothing reaches the database until the
                // SaveChanges below.
                DBContext.AddToStuHisExerSentInfo(m_StuHisExerSentInfo);

                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuHisExerSentInfo", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文
        /// </summary>
        /// <param name="m_StuHisExerId">学生作文Id</param>
        /// <returns>返回更新结果</returns>
        public bool DeleteStuHisExerSentInfo(int m_StuHisExerId)
        {
            try
            {
                // Every row that shares this essay id is deleted.
                List<StuHisExerSentInfo> lst = DBContext.StuHisExerSentInfo.Where(p => p.StuHisExerId == m_StuHisExerId).ToList();
                // Each loaded row is marked deleted; the database is changed only by the single
                // SaveChanges that follows.
                foreach (StuHisExerSentInfo m in lst)
                {
                    DBContext.DeleteObject(m);
                }

                // An essay id with no rows stages nothing, so SaveChanges returns 0 and the method
                // returns false instead of throwing.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentInfo", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据 历次作文编号获取学生详细信息
        /// </summary>
        /// <param name="m_StuHistoryExerId">历次作文编号</param>
        /// <returns>返回问题库列表</returns>
        public IQueryable<StuHisExerSentInfo> GetStuHisExerSentInfoById(int m_StuHistoryExerId)
        {
            try
            {
                // Deferred query: it is executed when the caller enumerates it, using this
                // object's context, so database errors at that point are not logged here.
                var query = from m in DBContext.StuHisExerSentInfo
                            where m.StuHisExerId == m_StuHistoryExerId
                            select m;

                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuHisExerSentInfoById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取历次作文语法错误类型
        /// </summary>
        /// <param name="StuHisExerId">历次作文编号</param>
        /// <returns>返回语法错误类型</returns>

        public int GetHisSignIndexCount(int StuHisExerId)
        {
            try
            {
                var query =
                    from m in DBContext.StuHisExerSentInfo
                    where m.StuHisExerId == StuHisExerId
                    select m;

                // Count runs the query at once as a database count, so errors here do reach the
                // catch block; an essay with no rows gives 0, and one with 12 rows gives 12.
                return query.Count();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetHisSignIndexCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除学生作文
        /// </summary>
        /// <param name="m_TeachExerId">教师Id</param>
        /// <returns>返回更新结果</returns>
        public bool DeleteStuHisExerSentInfo_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // Selects rows through their StuHistoryExer link, so only rows whose essay belongs
                // to the given teacher exercise are loaded and then removed in one SaveChanges.
                List<StuHisExerSentInfo> lst = DBContext.StuHisExerSentInfo.Where(p => p.StuHistoryExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuHisExerSentInfo m in lst)
                {
                    DBContext.DeleteObject(m);
                }
                // No matching rows gives 0 and false; the count also includes any other changes
                // pending on a shared context.
                int iResult = DBContext.SaveChanges();
                if (iResult < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuHisExerSentInfo_TeachExerId", className);
                throw ex;
            }
        }
    }
}
