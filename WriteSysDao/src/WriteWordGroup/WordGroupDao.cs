/*
 * Data access for word groups, built on one shared database context held in a field. The insert,
 * update and delete methods change tracked entities and commit them with SaveChanges. The query
 * methods return deferred IQueryable sequences, and each count method calls Count on the matching
 * query. Every method catches any exception, logs its message with the method name and className,
 * and rethrows it. Because the context is shared, changes left pending by one call are saved by
 * the next SaveChanges on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteWordGroup
{
    public class WordGroupDao
    {
        //类名
        private const string className = "WordGroupDao";

        //数据库上下文
        private WriteSysEntities DBContext;

        #region 构造函数
        /// <summary>
        /// Takes the context from DBContextManager and swallows any failure, which leaves DBContext
        /// null, so every later call throws on first use and that error is logged and rethrown.
        /// </summary>
        public WordGroupDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses a context supplied by the caller, so several DAOs can share one set of pending
        /// changes and commit them together.
        /// </summary>
        public WordGroupDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }
        #endregion

        #region 词组基本CRUD

        /// <summary>
        /// 插入词组基本信息
        /// </summary>
        /// <param name="m_WordGroup">词组基本信息</param>
        /// <returns>返回新插入条录的ID</returns>
        public int InsertWordGroup(WordGroup m_WordGroup)
        {
            try
            {
                // The entity is added to the context here but is only written to the database by
                // the SaveChanges call below.
                DBContext.AddToWordGroup(m_WordGroup);
                int number = this.DBContext.SaveChanges();
                if (number < 1)
                {
                    // A save count of zero means nothing was written, so 0 is returned instead of
                    // an Id.
                    return 0;
                }
                else
                {
                    // The Id is read after SaveChanges, which is when a store-generated key is
                    // copied back onto the entity.
                    return Convert.ToInt32(m_WordGroup.WordGroupId);
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordGroup", className);
                throw ex;
            }
        }


        /// <summary>
        /// 修改词组信息
        /// </summary>
        /// <param name="m_WordGroup">词组信息</param>
        /// <returns>返回操作结果</returns>
        public bool UpdateWordGroup(WordGroup m_WordGroup)
        {
            try
            {
                //找到相关的词组
                WordGroup old = this.DBContext.WordGroup.First(p => p.WordGroupId == m_WordGroup.WordGroupId);

                // Only these five properties are copied onto the tracked row, and WordGroupId is
                // used just to find it; if no row matches, First throws an exception that is
                // logged and rethrown.
                old.WordGroupTypeId = m_WordGroup.WordGroupTypeId;
                old.WordGroupContent = m_WordGroup.WordGroupContent;
                old.WordGroupMeaning = m_WordGroup.WordGroupMeaning;
                old.IsHighScore = m_WordGroup.IsHighScore;
                old.Commen = m_WordGroup.Commen;
                // The save count covers every entity saved by this call, including changes left
                // pending earlier on the shared context.
                int number = this.DBContext.SaveChanges();
                if (number < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordGroup", className);
                throw ex;
            }
        }

        /// <summary>
        /// 删除词组信息
        /// </summary>
        /// <param name="m_WordGroupId">词组Id</param>
        /// <returns>返回操作结果</returns>
        public bool DeleteWordGroup(int m_WordGroupId)
        {
            try
            {
                // First throws if the Id does not exist, so a missing group ends in an exception
                // rather than a false result.
                WordGroup old = this.DBContext.WordGroup.First(p => p.WordGroupId == m_WordGroupId);
                //先找出外键为Id的词组释义信息,并删除之
                List<WordGroupMeaning> WordGMList = this.DBContext.WordGroupMeaning.Where(m => m.WordGroupId == old.WordGroupId).ToList();
                // The dependent meaning rows are marked for deletion before the group, so that
                // both are removed in the same SaveChanges call.
                foreach (WordGroupMeaning wgmitem in WordGMList)
                {
                    this.DBContext.DeleteObject(wgmitem);
                }

                DBContext.DeleteObject(old);
                // The count includes the meanings as well as the group; for example, a group with
                // 2 meanings gives 3.
                int number = this.DBContext.SaveChanges();
                if (number < 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordGroup", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据Id来查找词组
        /// </summary>
        /// <param name="m_WordGroupId">词组Id</param>
        /// <returns>返回词组的基本信息</returns>
        public WordGroup GetWordGroupById(int m_WordGroupId)
        {
            IQueryable<WordGroup> m_IQ;
            WordGroup m_wordG;
            try
            {
                m_IQ = this.DBContext.WordGroup.Where(m => m.WordGroupId == m_WordGroupId);

                // First runs the query and throws if no row has this Id, so this method never
                // returns null.
                m_wordG = m_IQ.First();
                return m_wordG;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupById", className);
                throw ex;
            }
        }
        #endregion

        #region 关于词组的其他查询

        /// <summary>
        /// 得到全部的词组集合
        /// </summary>
        public IQueryable<WordGroup> GetAllWordGroup()
        {
            try
            {
                IQueryable<WordGroup> LM_IQ;
                // The query is deferred, so database errors appear when the caller enumerates it,
                // outside this try block, and are not logged here.
                LM_IQ = from m in this.DBContext.WordGroup
                        select m;
                return LM_IQ;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroup", className);
                throw ex;
            }
        }

        /// <summary>
        /// 得到全部词组的总条数
        /// </summary>
        public int GetAllWordGroupCount()
        {
            try
            {
                // Count on the IQueryable runs as a count query in the database and does not load
                // the rows.
                return GetAllWordGroup().Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordGroupCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据词组类型来查找词组的集合
        /// </summary>
        /// <param name="m_WordGroupTypeId">来自WordGroupTypeId</param>
        /// <returns></returns>
        public IQueryable<WordGroup> GetWordGroupByScId(int m_WordGroupTypeId)
        {
            IQueryable<WordGroup> m_IQ;
            try
            {
                // Deferred, like GetAllWordGroup; an unused type Id gives an empty sequence, not
                // an error.
                m_IQ = this.DBContext.WordGroup.Where(m => m.WordGroupTypeId == m_WordGroupTypeId);
                return m_IQ;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupByScId", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据词组类型来查找词组的集合--该方法将返回的结果用Count计算
        /// </summary>
        /// <param name="m_WordGroupTypeId">来自WordGroupTypeId</param>
        /// <returns></returns>
        public int GetWordGroupByScIdCount(int m_WordGroupTypeId)
        {
            try
            {
                return GetWordGroupByScId(m_WordGroupTypeId).Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupByScIdCount", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据各种情况来筛选词组条件
        /// </summary>
        /// <returns>返回IQuerable的linq集合</returns>
        public IQueryable<WordGroup> GetWordGroupByStringCondition(WordGroupFilter wordGroupFilter)
        {
            // Each filter that is set adds another Where, so all of them must match together.
            IQueryable<WordGroup> LM_IQ = null;
            try
            {
                //初始化SELECT
                LM_IQ = from m in this.DBContext.WordGroup
                        select m;

                // A type Id of 0 means no type filter.
                if (wordGroupFilter.WordGroupTypeId != 0)
                {
                    // The value is copied to a local so that the query captures the number and not
                    // the filter object.
                    int m_WordGroupTypeID = wordGroupFilter.WordGroupTypeId;
                    LM_IQ = LM_IQ.Where(myResult => myResult.WordGroupTypeId == m_WordGroupTypeID);
                }

                // A null or empty value skips this filter.
                if (!string.IsNullOrEmpty(wordGroupFilter.WordGroupContent))
                {
                    var modelContent = wordGroupFilter.WordGroupContent;
                    // Contains matches any substring, so the text "ab" matches a content of "cab".
                    LM_IQ = LM_IQ.Where(myResult => myResult.WordGroupContent.Contains(modelContent));
                }

                if (!string.IsNullOrEmpty(wordGroupFilter.Meaning))
                {
                    var modelMeaning = wordGroupFilter.Meaning;
                    // This matches the group's own meaning text column, not the rows of the
                    // WordGroupMeaning table.
                    LM_IQ = LM_IQ.Where(myResult => myResult.WordGroupMeaning.Contains(modelMeaning));
                }

                return LM_IQ;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupByStringCondition", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据各种情况来筛选词组条件-用Count方法来计算条数
        /// </summary>
        /// <returns>返回符合条件的条数</returns>
        public int GetWordGroupByConditionCount(WordGroupFilter wordGroupFilter)
        {
            try
            {
                // Counts with exactly the same filters; for example, type 3 with content "ab"
                // counts only the rows of type 3 whose content contains "ab".
                return GetWordGroupByStringCondition(wordGroupFilter).Count();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordGroupByConditionCount", className);
                throw ex;
            }
        }

        #endregion
    }
}
