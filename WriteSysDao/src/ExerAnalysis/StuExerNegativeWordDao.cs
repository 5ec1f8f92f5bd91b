/*
 * Keeps the negative-expression entries recorded for a student exercise, using the same Entity
 * Framework object context pattern as the other exercise-analysis data classes. Inserts, updates
 * and deletes stage a change and commit it with SaveChanges, mapping a written count of one or
 * more to true. Reads either return a deferred query over one exercise's rows, take the first of
 * them, or count them. A bulk delete removes every entry whose exercise belongs to a given teacher
 * exercise. Errors are logged with method and class name and then rethrown to the caller.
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
    ///  学生写作练习分析——我要说之消极用语Dao类
    /// </summary>
    public class StuExerNegativeWordDao
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "StuExerNegativeWordDao";

        /// <summary>
        /// 数据库上下文变量
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public StuExerNegativeWordDao()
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
        public StuExerNegativeWordDao(WriteSysEntities mDBContext)
        {
            // With this constructor the caller decides which context, and therefore which unit of
            // work, these operations join.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <param name="m_StuExerNegativeWord"></param>
        /// <returns></returns>
        public bool InsertStuExerNegativeWord(StuExerNegativeWord m_StuExerNegativeWord)
        {
            try
            {
                // Marks the new entry as Added; its database-generated values are only known after
                // SaveChanges succeeds.
                this.DBContext.AddToStuExerNegativeWord(m_StuExerNegativeWord);

                // The count covers every pending change on this context, so true means something
                // was written, not only this entry.
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerNegativeWord", className);

                throw ex;
            }
        }


        /// <summary>
        ///  更新对象
        /// </summary>
        /// <param name="m_StuExerNegativeWord"></param>
        /// <returns></returns>
        public bool UpdateStuExerNegativeWord(StuExerNegativeWord m_StuExerNegativeWord)
        {
            try
            {
                // The stored row is located by StuExerNegativeWordId; if none exists, First throws
                // and the catch logs and rethrows.
                StuExerNegativeWord m_StuExerNegativeWord1 = this.DBContext.StuExerNegativeWord.First(p => p.StuExerNegativeWordId == m_StuExerNegativeWord.StuExerNegativeWordId);

                // Just the exercise link and the text are carried over onto the tracked row, which
                // SaveChanges then writes back.
                m_StuExerNegativeWord1.StuExerId = m_StuExerNegativeWord.StuExerId;
                m_StuExerNegativeWord1.NegativeWordContent = m_StuExerNegativeWord.NegativeWordContent;
             
              

                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerNegativeWord", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By Id
        /// </summary>
        /// <param name="m_StuExerNegativeWordId"></param>
        /// <returns></returns>
        public bool DeleteStuExerNegativeWord(int m_StuExerNegativeWordId)
        {
            try
            {
                // Loading before deleting gives DeleteObject a tracked entity; an unknown id ends
                // in the catch rather than in false.
                StuExerNegativeWord m_StuExerNegativeWord = this.DBContext.StuExerNegativeWord.First(p => p.StuExerNegativeWordId == m_StuExerNegativeWordId);
                this.DBContext.DeleteObject(m_StuExerNegativeWord);

                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerNegativeWord", className);

                throw ex;
            }
        }



        /// <summary>
        /// 得到所有数据列表IQueryable By Id
        /// </summary>
        /// <returns></returns>
        public IQueryable<StuExerNegativeWord> GetAllStuExerNegativeWordById(int m_StuExerId)
        {
            try
            {
                 // Returned unexecuted, so callers can add Where or OrderBy before it runs; the
                 // try only covers building the query, not running it.
                 IQueryable<StuExerNegativeWord> myList = this.DBContext.StuExerNegativeWord.Where(m => m.StuExerId == m_StuExerId);
                return myList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerNegativeWordById", className);

                throw ex;
            }
        }

        /// <summary>
        /// 得到实体信息   By Id
        /// </summary>
        /// <param name="m_StuExerId"></param>
        /// <returns></returns>
        public StuExerNegativeWord GetStuExerNegativeWordById(int m_StuExerId)
        {
            // Several entries can share one StuExerId; this returns whichever comes first in the
            // query's order, and First throws when there are none.
            IQueryable<StuExerNegativeWord> myResult = this.DBContext.StuExerNegativeWord.Where(m => m.StuExerId == m_StuExerId);
            try
            {
                StuExerNegativeWord myVeiwInfor = myResult.First();
                return myVeiwInfor;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerNegativeWordById", className);

                throw ex;
            }
        }

        /// <summary>
        /// 得到消极用语个数
        /// </summary>
        /// <param name="StuExerId"></param>
        /// <returns></returns>
        public int GetDemproCount(int StuExerId)
        {
            // Filters by StuExerId, the same filter GetAllStuExerNegativeWordById builds.
            IQueryable<StuExerNegativeWord> myResult = this.DBContext.StuExerNegativeWord.Where(m => m.StuExerId == StuExerId);
            try
            {
                // Count runs a single count query in the database; an exercise with no entries
                // gives 0, not an exception.
                return myResult.Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetDemproCount", className);

                throw ex;
            }
        }

        /// <summary>
        /// 删除对象 By 老师练习Id
        /// </summary>
        /// <param name="m_TeachExerId"></param>
        /// <returns></returns>
        public bool DeleteStuExerNegativeWord_TeachExerId(int m_TeachExerId)
        {
            try
            {
                // The filter follows StuExer to TeachExerID, so it covers the entries of every
                // student exercise under that teacher exercise; ToList fixes the set before
                // deletion starts.
                List<StuExerNegativeWord> m_StuExerNegativeWordList = this.DBContext.StuExerNegativeWord.Where(p =>p.StuExer.TeachExerID ==  m_TeachExerId).ToList();
                foreach (StuExerNegativeWord m in m_StuExerNegativeWordList)
                {
                    this.DBContext.DeleteObject(m);
                }
             
                // One SaveChanges removes the whole set: two entries give 2 and true, while an
                // empty set gives 0 and false.
                int result =this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerNegativeWord_TeachExerId", className);

                throw ex;
            }
        }

    }
}
