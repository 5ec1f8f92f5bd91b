/*
 * Reads and writes the grammar-analysis rows of a student exercise through an Entity Framework
 * object context. Each write method stages its change on the context, then calls SaveChanges and
 * returns true when at least one entry was written. Every failure is logged under the method and
 * class name and then rethrown. Lookups filter by StuExerId. The bulk delete reaches the teacher
 * exercise through the StuExer navigation property. Code that shares one context with this class
 * shares one unit of work, so a SaveChanges here also writes any other changes left pending on
 * that context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using System.Linq.Expressions;

namespace WriteSysDao.ExerAnalysis
{
    /// <summary>
    ///  学生写作练习分析——语法分析Dao类
    /// </summary>
    public class StuExerGraAnalyDao
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "StuExerGraAnalyDao";

        /// <summary>
        /// 数据库上下文变量
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public StuExerGraAnalyDao()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// 赋值构造函数
        /// </summary>
        /// <param name="mDBContext"></param>
        public StuExerGraAnalyDao(WriteSysEntities mDBContext)
        {
            // Lets a caller pass a context it already holds, so this class's SaveChanges commits
            // together with that caller's pending changes on the same context.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <param name="m_StuExerGraAnaly"></param>
        /// <returns></returns>
        public bool InsertStuExerGraAnalyDao(StuExerGraAnaly m_StuExerGraAnaly)
        {
            try
            {
                // AddTo only marks the entity as Added in the context; nothing reaches the
                // database until SaveChanges runs.
                this.DBContext.AddToStuExerGraAnaly(m_StuExerGraAnaly);

                // SaveChanges returns how many state entries it wrote, pending ones from other
                // code on this context included; a lone insert gives 1 and so true.
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // After logging, the exception is passed on, so callers see a failure as an
                // exception rather than as false.
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerGraAnalyDao", className);

                throw ex;
            }
        }


        /// <summary>
        ///  更新对象
        /// </summary>
        /// <param name="m_StuExerGraAnaly"></param>
        /// <returns></returns>
        public bool UpdateStuExerGraAnalyDao(StuExerGraAnaly m_StuExerGraAnaly)
        {
            try
            {
                // First throws when no row has this id, which lands in the catch below. The loaded
                // row is tracked, so assigning its properties is what SaveChanges persists.
                StuExerGraAnaly m_StuExerGraAnaly1 = this.DBContext.StuExerGraAnaly.First(p => p.StuExerGraAnalyId == m_StuExerGraAnaly.StuExerGraAnalyId);

                // Only StuExerId and GraAnalyContent are copied; every other field of the argument
                // is ignored.
                m_StuExerGraAnaly1.StuExerId = m_StuExerGraAnaly.StuExerId;
                m_StuExerGraAnaly1.GraAnalyContent = m_StuExerGraAnaly.GraAnalyContent;
               
                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerGraAnalyDao", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By Id
        /// </summary>
        /// <param name="m_StuExerGraAnalyId"></param>
        /// <returns></returns>
        public bool DeleteStuExerGraAnaly(int m_StuExerGraAnalyId)
        {
            try
            {
                // DeleteObject needs a tracked entity, so the row is loaded first; a missing id
                // throws from First instead of returning false.
                StuExerGraAnaly m_StuExerGraAnaly = this.DBContext.StuExerGraAnaly.First(p => p.StuExerGraAnalyId == m_StuExerGraAnalyId);
                this.DBContext.DeleteObject(m_StuExerGraAnaly);

                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerGraAnaly", className);

                throw ex;
            }
        }



        /// <summary>
        /// 得到所有数据列表IQueryable By Id
        /// </summary>
        /// <returns></returns>
        public IQueryable<StuExerGraAnaly> GetAllStuExerGraAnalyById(int m_StuExerId)
        {
            try
            {
                 // The query is deferred and runs only when the caller enumerates it, so database
                 // errors surface then, outside this try block; no match gives an empty sequence.
                 IQueryable<StuExerGraAnaly> myList = this.DBContext.StuExerGraAnaly.Where(m => m.StuExerId == m_StuExerId);
                return myList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerGraAnalyById", className);

                throw ex;
            }
        }

        /// <summary>
        /// 得到实体信息   By Id
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public StuExerGraAnaly GetStuExerGraAnalyById(int m_StuExerId)
        {
            // Matches on StuExerId, not on the analysis id, and returns the first hit; the query
            // runs at First, which throws inside the try when the exercise has no row.
            IQueryable<StuExerGraAnaly> myResult = this.DBContext.StuExerGraAnaly.Where(m => m.StuExerId == m_StuExerId);
            try
            {
                StuExerGraAnaly myVeiwInfor = myResult.First();
                return myVeiwInfor;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerGraAnalyById", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By 老师练习Id
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerGraAnaly_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // ToList loads every matching row before any is deleted, so the context isn't
                // changed while the query is still being read; the filter joins through StuExer to
                // its TeachExerID.
                List<StuExerGraAnaly> m_StuExerGraAnalyList = this.DBContext.StuExerGraAnaly.Where(p => p.StuExer.TeachExerID == m_TeachExerId).ToList();
                foreach (StuExerGraAnaly m in m_StuExerGraAnalyList)
                {
                    this.DBContext.DeleteObject(m);
                }  
                // All deletions go out in one SaveChanges: three matching rows give 3 and true,
                // while no matching rows give 0 and false.
                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerGraAnaly_TeachExerId", className);

                throw ex;
            }
        }

    }
}
