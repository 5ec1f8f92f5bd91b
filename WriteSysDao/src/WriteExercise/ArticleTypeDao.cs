/*
 * Manages ArticleType entities through one object context. Inserts, updates and deletes are judged
 * successful by whether SaveChanges affected any entry, and single types can be fetched by id or
 * all types listed. Two further methods list only the article types referenced by WriteFormat or
 * ExamQuestion rows. They first read the distinct referenced ids into memory and then filter
 * ArticleType against that list. Failures are logged under a method tag and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    public class ArticleTypeDao
    {
        const string className = "ArticleTypeDao";
        WriteSysEntities DBContext;

        public ArticleTypeDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }

        public ArticleTypeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 本方法用来写入一个ArticleType
        /// </summary>
        /// <param name="m_ArticleType">文章体裁对象</param>
        /// <returns>是否成功</returns>
        public bool InsertArticleType(ArticleType m_ArticleType)
        {
            try
            {
                // The entity is only staged as added. SaveChanges inserts it along with any other
                // pending changes on this context, and all of them count toward SaveSign.
                DBContext.AddToArticleType(m_ArticleType);
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertArticleType", className);
                throw ex;
            }
        }
        /// <summary>
        /// 本方法用来更新一个ArticleType
        /// </summary>
        /// <param name="m_ArticleType">文章体裁对象</param>
        /// <returns>是否成功</returns>
        public bool UpdateArticleType(ArticleType m_ArticleType)
        {
            try
            {
                // Saves whatever changes this context is tracking, so edits persist only if they
                // were made on an entity loaded through this same context, such as one returned by
                // GetArticleTypeById. With no pending change, SaveChanges returns 0 and the method
                // returns false.
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateArticleType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来删除一个ArticleType
        /// </summary>
        /// <param name="m_ArticleTypeId">体裁Id</param>
        /// <returns>是否成功</returns> 
        public bool DeleteArticleType(int m_ArticleTypeId)
        {
            try
            {
                // First throws when no ArticleType has this id, so a missing id is logged and
                // rethrown rather than reported as false.
                ArticleType m_ArticleType = DBContext.ArticleType.First(p => p.ArticleTypeID == m_ArticleTypeId);
                DBContext.DeleteObject(m_ArticleType);
                int SaveSign = DBContext.SaveChanges();
                if (SaveSign >= 1) return true;
                else return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteArticleType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来用ID查询文章体裁对象
        /// </summary>
        /// <param name="m_ArticleTypeId">体裁Id</param>
        /// <returns>文章体裁对象</returns>  
        public ArticleType GetArticleTypeById(int m_ArticleTypeId)
        {
            try
            {
                var m_ArticleType = from m in DBContext.ArticleType
                                    where m.ArticleTypeID == m_ArticleTypeId
                                    select m;
                // First executes the query. With no match it throws, and the exception is logged
                // and rethrown.
                return m_ArticleType.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetArticleTypeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来获取所有文章体裁
        /// </summary>
        /// <returns>文章体裁对象集合</returns>         
        public IQueryable<ArticleType> GetAllArticleType()
        {
            try
            {
                // Returned as an unexecuted query, which runs when the caller enumerates it.
                var m_ArticleType = from m in DBContext.ArticleType
                                    select m;
                return m_ArticleType;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllArticleType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来获取写作格式中已使用的文章体裁
        /// </summary>
        /// <returns>文章体裁对象集合</returns>         
        public IQueryable<ArticleType> GetAllArticleTypeByWriteFormat()
        {
            try
            {
                // Grouping on ArticleTypeID yields one key per referenced type. This query runs
                // when the foreach below enumerates it.
                var ArticleTypeResult = DBContext.WriteFormat.GroupBy(m => m.ArticleTypeID).Select(newGroup => new { ArticleTypeId = newGroup.Key }).Distinct();
                // The ids are copied into a List<int> so the next query can filter with Contains,
                // which is translated into a membership test in SQL. For example, WriteFormat rows
                // with type ids 2, 2 and 5 give the list [2, 5] and return ArticleType rows 2 and
                // 5.
                List<int> ArticleTypeList = new List<int>();
                foreach (var m_ArticleType in ArticleTypeResult)
                {
                    ArticleTypeList.Add(Convert.ToInt32(m_ArticleType.ArticleTypeId));
                }

                // With no referencing rows the list is empty and the returned query yields no
                // ArticleType. This query stays unexecuted until the caller enumerates it.
                var m_ArticleTypeList = from m in DBContext.ArticleType
                                        where ArticleTypeList.Contains(m.ArticleTypeID)
                                        select m;
                return m_ArticleTypeList;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }

        /// <summary>
        /// 本方法用来获取试题中已使用的文章体裁
        /// </summary>
        /// <returns>文章体裁对象集合</returns>         
        public IQueryable<ArticleType> GetAllArticleTypeByExamQuestion()
        {
            try
            {
                // Same two-step lookup as for WriteFormat, but over the ArticleTypeID values used
                // by ExamQuestion rows.
                var ArticleTypeResult = DBContext.ExamQuestion.GroupBy(m => m.ArticleTypeID).Select(newGroup => new { ArticleTypeId = newGroup.Key }).Distinct();
                List<int> ArticleTypeList = new List<int>();
                foreach (var m_ArticleType in ArticleTypeResult)
                {
                    ArticleTypeList.Add(Convert.ToInt32(m_ArticleType.ArticleTypeId));
                }

                var m_ArticleTypeList = from m in DBContext.ArticleType
                                        where ArticleTypeList.Contains(m.ArticleTypeID)
                                        select m;
                return m_ArticleTypeList;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllTheme", className);
                throw ex;
            }
        }
    }
}
