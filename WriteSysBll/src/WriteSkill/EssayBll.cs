/*
 * Exposes essay storage and search to the rest of the program by forwarding each call to EssayDao.
 * The DAO is built over a context that is fetched in the parameterless constructor or supplied to
 * the second one. Besides insert, update, delete and lookup by id, the methods offer queries by
 * type and category, by sentence, by title text, by theme, and a management-screen variant that
 * combines title text with a theme id. Every method catches exceptions, logs the message with
 * className, and returns false or null, so callers get no exceptions from the DAO call.
 */
using System;
using System.Linq;
using WriteSysDao.WriteSkill;
using WriteSysUtil;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteSkill
{
    /// <summary>
    /// 文章业务逻辑接口实现
    /// </summary>
    public class EssayBll
    {
        #region 用于Log的宏

        /// <summary>
        /// Class tag written with each log entry from this class.
        /// </summary>
        private const string className = "EssayBll";
        #endregion

        /// <summary>
        /// Context shared by every EssayDao this instance creates.
        /// </summary>
        private WriteSysEntities DBContext;

        public EssayBll()
        {
            try
            {
                // A failure here is swallowed, leaving DBContext null and the object usable only
                // in the sense that its methods will still run.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Allows several business objects to share one caller-owned context; the argument is
        /// stored as given.
        /// </summary>
        public EssayBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入文章
        /// </summary>
        /// <param name="m_Essay"></param>
        /// <returns></returns>
        public bool InsertEssay(Essay m_Essay)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // The DAO's result is returned directly; false also means an exception was caught
                // and logged.
                bool result = m_Dao.InsertEssay(m_Essay);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertEssay", className);
                return false;
            }
        }
        /// <summary>
        /// 更新文章
        /// </summary>
        /// <param name="m_Essay"></param>
        /// <returns></returns>
        public bool UpdateEssay(Essay m_Essay)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                bool result = m_Dao.UpdateEssay(m_Essay);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateEssay", className);
                return false;
            }
        }
        /// <summary>
        /// 删除文章
        /// </summary>
        /// <param name="m_EssayId"></param>
        /// <returns></returns>
        public bool DeleteEssay(int m_EssayId)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                bool result = m_Dao.DeleteEssay(m_EssayId);
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteEssay", className);
                return false;
            }
        }
        /// <summary>
        /// 根据Id获取文章
        /// </summary>
        /// <param name="m_EssayId"></param>
        /// <returns></returns>
        public Essay GetEssayById(int m_EssayId)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // Null results come from an exception here; the DAO's own behavior for a missing
                // id is passed through unchanged.
                return m_Dao.GetEssayById(m_EssayId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayById", className);
                return null;
            }
        }
        /// <summary>
        /// 获取所有的文章
        /// </summary>
        /// <returns></returns>
        public IQueryable<Essay> GetAllEssay()
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // Returns the DAO's query over all essays, which callers can filter or page before
                // it runs if it is evaluated lazily.
                return m_Dao.GetAllEssay();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllEssay", className);
                return null;
            }
        }

        /// <summary>
        /// 根据类型获取文章
        /// </summary>
        /// <param name="m_ArticleTypeID">文章类型ID</param>
        /// <param name="m_CategoryID">文章范畴ID</param>
        /// <returns></returns>
        public IQueryable<Essay> GetAllEssay(int m_ArticleTypeID, int m_CategoryID)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // This overload narrows by article type id and category id; both ids are forwarded
                // unchanged, and how they are matched is set by the DAO.
                return m_Dao.GetAllEssay(m_ArticleTypeID, m_CategoryID);
            }
            catch (Exception ex)
            {
                // Both GetAllEssay overloads log under the same label, so a log entry alone does
                // not show which overload failed.
                WriteSysLog.PrintLog(ex.Message, "GetAllEssay", className);
                return null;
            }
        }
        /// <summary>
        /// 根据某个句子查询相似的
        /// </summary>
        /// <param name="sentKey"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayBySent(string sentKey, int count)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // The sentence key and count are passed through unchanged; how similarity is
                // judged and how count limits the result are both decided in the DAO.
                return m_Dao.GetEssayBySent(sentKey, count);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayBySent", className);
                return null;
            }
        }
        /// <summary>
        /// 前台知识列表，相似词模糊查询
        /// </summary>
        /// <param name="ETitle">英文名</param>
        /// <param name="CTitle">中文名</param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayByStringCondition(string ETitle, string CTitle)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // English and Chinese title texts are forwarded as given, with no null or empty
                // check here; the DAO does the fuzzy matching.
                return m_Dao.GetEssayByStringCondition(ETitle, CTitle);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayByStringCondition", className);
                return null;
            }
        }

        /// <summary>
        /// 根据文章的主题Id获取文章
        /// </summary>
        /// <param name="m_ThemeId"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayTheme(int m_ThemeId)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // Returns essays for the given theme id as a query, or null if the DAO threw.
                return m_Dao.GetEssayTheme(m_ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 文章管理界面，应前台需求重构下面的查询方法
        /// 相似词模糊查询
        /// </summary>
        /// <param name="ETitle">英文名</param>
        /// <param name="CTitle">中文名</param>
        /// <param name="ThemeId"></param>
        /// <returns></returns>
        public IQueryable<Essay> GetEssayByStringConditionManage(string ETitle, string CTitle,int ThemeId)
        {
            try
            {
                EssayDao m_Dao = new EssayDao(DBContext);
                // Takes the same two title texts as GetEssayByStringCondition plus a theme id, all
                // forwarded unchanged to the DAO.
                return m_Dao.GetEssayByStringConditionManage(ETitle, CTitle, ThemeId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetEssayByStringCondition", className);
                return null;
            }
        }
    }
}
