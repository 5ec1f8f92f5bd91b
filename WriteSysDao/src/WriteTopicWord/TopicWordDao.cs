/*
 * Inserts, updates, deletes and queries TopicWord rows over one WriteSysEntities context per
 * instance. Query methods return deferred IQueryable objects, some built from optional filter
 * fields. Each Count method reuses the matching query, so the database computes the count under
 * exactly the same conditions. Writes commit at once through SaveChanges and report a bool. Every
 * method logs the exception message with its name and className, then rethrows.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysDao.WriteTopicWord
{
    /// <summary>
    /// TopicWord数据访问接口
    /// </summary>
    public class TopicWordDao
    {
        #region 基础数据
        private const string className = "TopicWordDao";
        private WriteSysEntities DBContext;
        #endregion
        #region 构造函数
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public TopicWordDao()
        {
            try
            {
                // A failure here is swallowed and leaves DBContext null, so later calls throw
                // inside their own try blocks and are logged there.
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
                //数据库上下文获取失败
            }
        }

        /// <summary>
        /// 带参数构造函数
        /// </summary>
        /// <param name="mDBContext">实体对象</param>
        public TopicWordDao(WriteSysEntities mDBContext)
        {
            // With a shared context, SaveChanges in this class also commits changes other code has
            // left pending in it.
            this.DBContext = mDBContext;
        }
        #endregion

        #region 添加
        /// <summary>
        /// 功能：添加记录
        /// </summary>
        /// <param name="m_TopicWord">TopicWord实体对象</param>
        /// <returns>是否添加成功并返回添加状态</returns>
        public bool InsertTopicWord(TopicWord m_TopicWord)
        {
            try 
            {
                // AddTo only marks the word as Added. SaveChanges performs the insert and returns
                // 1 for one row.
                this.DBContext.AddToTopicWord(m_TopicWord);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "InsertTopicWord", className);
                throw ex;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 功能：修改原有记录
        /// </summary>
        /// <param name="m_TopicWord">TopicWord实体对象</param>
        /// <returns>是否修改成功并返回修改状态</returns>
        public bool UpdateTopicWord(TopicWord m_TopicWord)
        {
            try
            {
                // First throws when no word has the id, so a missing word is reported by
                // exception, not by false.
                var TopicWord = this.DBContext.TopicWord.First(p => p.TopicWordId == m_TopicWord.TopicWordId);
                // Only type, content, meaning and Commen are copied from the argument; every other
                // column keeps its stored value.
                TopicWord.TopicWordTypeId = m_TopicWord.TopicWordTypeId;
                TopicWord.TopicWordContent = m_TopicWord.TopicWordContent;
                TopicWord.TopicWordMeaning = m_TopicWord.TopicWordMeaning;
                TopicWord.Commen = m_TopicWord.Commen;

                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "UpdateTopicWord", className);
                throw ex;
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 功能：删除记录
        /// </summary>
        /// <param name="m_TopicWordId">m_TopicWordId</param>
        /// <returns>是否删除成功并返回删除状态</returns>
        public bool DeleteTopicWord(int m_TopicWordId)
        {           
            try
            {
                // Loads the tracked entity so that DeleteObject can mark it. First throws if the
                // id does not exist.
                var TopicWord = this.DBContext.TopicWord.First(p => p.TopicWordId == m_TopicWordId);
                this.DBContext.DeleteObject(TopicWord);
                int x = this.DBContext.SaveChanges();
                if (x >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "DeleteTopicWord", className);
                throw ex;
            }
        }
        #endregion

        #region 按ID获取对象
        /// <summary>
        /// 按ID获取对象
        /// </summary>
        /// <param name="m_TopicWordId">m_TopicWordId</param>
        /// <returns>TopicWord</returns>
        public TopicWord GetTopicWordById(int m_TopicWordId)
        {
            try 
            {
                // Returns the first row with the id. No match throws InvalidOperationException,
                // which is logged and rethrown.
                var TopicWord = DBContext.TopicWord.Where(
                    m => m.TopicWordId == m_TopicWordId
                    ).First();
                return TopicWord;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordById", className);
                throw ex;
            }
        }
        #endregion

        #region 获取全部
        /// <summary>
        /// 功能：获取全部实体对象
        /// </summary>
        /// <returns>IQueryable TopicWord</returns>
        public IQueryable<TopicWord> GetAllTopicWord()
        {
            try
            {
                // Selects the whole table without a filter. Nothing runs yet, so any Where, Skip
                // or Take the caller adds becomes part of the same SQL.
                var TopicWords = from m in DBContext.TopicWord select m;
                return TopicWords;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllTopicWord", className);
                throw ex;
            }
        }

        public int GetAllTopicWordCount()
        {
            try
            {
                // Count on the IQueryable runs a single COUNT in the database without loading the
                // rows.
                int countnum = this.GetAllTopicWord().Count();
                return countnum;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetAllTopicWordCount", className);
                throw ex;
            }
        }
        #endregion

        #region 获取实体
        /// <summary>
        /// 功能：按话题词汇类型查询话题词汇
        /// </summary>
        /// <param name="m_TopicWordTypeId">话题词汇类型</param>
        /// <returns>话题词汇</returns>
        public IQueryable<TopicWord> GetTopicWordByScId(int m_TopicWordTypeId)
        {
            try
            {
                // Deferred like the other queries; errors during enumeration occur in the caller,
                // outside this catch.
                var TopicWords = DBContext.TopicWord.Where(
                    m => m.TopicWordTypeId == m_TopicWordTypeId
                );
                return TopicWords;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByScId", className);
                throw ex;
            }
        }

        public int GetTopicWordByScIdCount(int m_TopicWordTypeId)
        {
            try
            {
                // Same pattern as GetAllTopicWordCount: the type filter and the COUNT run together
                // in one database query.
                int countnum = this.GetTopicWordByScId(m_TopicWordTypeId).Count();
                return countnum;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByScIdCount", className);
                throw ex;
            }
        }

        public IQueryable<TopicWord> GetTopicWordByStringCondition(WriteSysUtil.TopicWordFilter wordGroupFilter)
        {
            try
            {   
                // Starts from every row. Each set field of the filter adds one Where, and the
                // Where clauses combine with AND.
                IQueryable<TopicWord> myResult = null;
                myResult = from m in DBContext.TopicWord select m;
                // A TopicId of 0 means the type is not filtered.
                if(wordGroupFilter.TopicId!=0)
                {
                    // Copying to a local fixes the value when the Where is added, instead of
                    // reading the filter object later when the query runs.
                    int tId=wordGroupFilter.TopicId;
                    myResult = myResult.Where(m => m.TopicWordTypeId == tId);
                }
                // Only string.Empty turns this filter off. A null content is not equal to
                // string.Empty, so it still adds a Contains condition.
                if (wordGroupFilter.TopicWordContent!=string.Empty)
                {
                    string modelContent = wordGroupFilter.TopicWordContent;
                    // Contains becomes a substring match in SQL. For example, TopicId 3, content
                    // "ab" and an empty meaning return the words of type 3 whose content contains
                    // "ab".
                    myResult = myResult.Where(m => m.TopicWordContent.Contains(modelContent));
                }
                // Same rule as for content: only string.Empty skips the meaning filter.
                if (wordGroupFilter.Meaning!=string.Empty)
                {
                    string modelMeaning=wordGroupFilter.Meaning;
                    myResult = myResult.Where(m => m.TopicWordMeaning.Contains(modelMeaning));
                }
                return myResult;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByStringCondition", className);
                throw ex;
            }
        
        
        }

        public int GetTopicWordByConditionCount(WriteSysUtil.TopicWordFilter wordGroupFilter)
        {
            try
            {
                // Runs the filtered query as a COUNT, so the number matches what
                // GetTopicWordByStringCondition would list for the same filter.
                int countnum = this.GetTopicWordByStringCondition(wordGroupFilter).Count();
                return countnum;
            }
            catch (Exception ex)
            {
                WriteSysUtil.WriteSysLog.PrintLog(ex.Message, "GetTopicWordByConditionCount", className);
                throw ex;
            }
        }
        #endregion
    }
}
