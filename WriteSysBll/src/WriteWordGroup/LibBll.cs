/*
 * Business layer over SentLibDao for a sentence library. It inserts, updates and deletes entries,
 * fetches one by ID, and runs a range of queries: by dictionary text, by starting keyword with or
 * without a theme list, by category and article-type IDs, by text and themes with paging, a
 * matching count, and a sentence match check. Each method wraps a new SentLibDao around the shared
 * DBContext and returns its result. On an exception it logs the message and returns a fallback:
 * false, null, 0, or empty out values for SentCheck.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using WriteSysDao.WriteWordGroup;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysBll.WriteWordGroup
{
    public class LibBll
    {
        /// <summary>
        /// 类名
        /// </summary>
        private const string className = "SentLibBll";
        /// <summary>
        /// Passed to every SentLibDao this class creates, so all calls on one LibBll share one
        /// context.
        /// </summary>
        private WriteSysEntity.DB.WriteSysEntities DBContext;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public LibBll()
        {
            // Exceptions from GetDBContext are dropped unlogged, so DBContext is null if the
            // lookup throws.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="mDBContext">数据库上下文</param>
        public LibBll(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            // The caller's context is stored without a null check.
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 插入句式库
        /// </summary>
        public bool InsertSentLib(SentLib m_SentLib)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // This path goes to the DAO's AddSentence, while InsertASent below goes to the
                // DAO's InsertASent. Both return the DAO's flag, or false on an exception.
                return sentLibDao.AddSentence(m_SentLib);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentLib", className);
                return false;
            }
        }

        /// <summary>
        /// 插入一条句式
        /// </summary>
        public bool InsertASent(SentLib m_SentLib)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // The DAO's completion flag is returned unchanged.
                Boolean isComplete = sentLibDao.InsertASent(m_SentLib);
                return isComplete;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertSentLib", className);
                return false;
            }
        }

        /// <summary>
        /// 根据id更新一个句式数据
        /// </summary>
        public bool UpdateSentLib(SentLib m_SentLib)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                return sentLibDao.UpdateSentLib(m_SentLib);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateSentLib", className);
                return false;
            }
        }

        /// <summary>
        /// 根据id删除一个句式数据
        /// </summary>
        public bool DeleteSentLib(int m_SentLibId)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // Goes to the DAO's DeleteSentLib; DeleteASent below uses DeleteSentById instead.
                // Which records each one removes is defined in SentLibDao.
                return sentLibDao.DeleteSentLib(m_SentLibId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentLib", className);
                return false;
            }
        }

        /// <summary>
        /// 根据ID删除一条句式数据
        /// </summary>
        /// <param name="m_SentLibId">句式ID</param>
        /// <returns>成功或者失败</returns>
        public bool DeleteASent(int m_SentLibId)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // false here covers both a DAO-reported failure and a thrown exception.
                return sentLibDao.DeleteSentById(m_SentLibId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteSentLib", className);
                return false;
            }
        }
        /// <summary>
        /// 根据ID返回一个句式
        /// </summary>
        public SentLib GetSentLibById(int m_SentLibId)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // null covers both a thrown exception and any null the DAO returns for this ID.
                return sentLibDao.GetSentLibById(m_SentLibId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibById", className);
                return null;
            }
        }

        /// <summary>
        /// 返回所有的句式库
        /// </summary>
        public IQueryable<SentLib> GetAllSentLib()
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // If the query runs lazily, enumeration errors occur in the caller and bypass this
                // handler.
                return sentLibDao.GetAllSentLib();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllSentLib", className);
                return null;
            }
        }

        public IQueryable<SentLib> GetSentLibByDict(String m_dict)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // m_dict is forwarded as given; how it filters entries is decided by the DAO.
                return sentLibDao.GetSentLibByDict(m_dict);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByDict", className);
                return null;
            }
        }

        /// <summary>
        /// 获取以关键字开头并且符合要求的句子群(单关键字)
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentLibByStartWith(String keyword)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // keyword goes to the DAO unchanged. Null, empty and whitespace input are not
                // screened here.
                return sentLibDao.GetSentLibByStartWith(keyword);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByStartWith", className);
                return null;
            }
        }

        /// <summary>
        /// 获取以关键字开头并且符合要求的句子群(双关键字--文体限定)
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="themeList"></param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentLibByStartWithByTheme(string keyword, List<int?> themeList)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // themeList holds nullable theme IDs and is passed through as is; how null entries
                // or an empty list are treated is up to the DAO.
                return sentLibDao.GetSentLibByStartWithByTheme(keyword, themeList);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentLibByStartWithByTheme", className);
                return null;
            }
        }

        /// <summary>
        /// 根据条件寻找句式库
        /// </summary>
        /// <param name="srcSent">句式查询</param>
        /// <param name="categoryID">范畴ID</param>
        /// <param name="articleTypeID">文体ID</param>
        /// <returns></returns>
        public IQueryable<SentLib> GetSentByConditions(string srcSent, int categoryID, int articleTypeID)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // srcSent, categoryID and articleTypeID are forwarded unchanged. The meaning of
                // any particular ID value is decided in SentLibDao.
                IQueryable<SentLib> sentLibList = sentLibDao.GetSentByConditions(srcSent, categoryID, articleTypeID);
                return sentLibList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentByConditions", className);
                return null;
            }
        }

        /// <summary>
        /// 根据范畴或文体寻找句式库
        /// </summary>
        /// <param name="categoryID">范畴ID</param>
        /// <param name="articleTypeID">文体ID</param>
        /// <returns></returns>
        public IQueryable<SentLib> GetAllSentByCataOrArtic(int categoryID, int articleTypeID)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // On an exception this logs under the label GetSentByConditions and returns null.
                IQueryable<SentLib> sentLibList = sentLibDao.GetAllSentByCataOrArtic(categoryID, articleTypeID);
                return sentLibList;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentByConditions", className);
                return null;
            }
        }

        /// <summary>
        /// 获取所有符合条件的句式数据(句子，文体；)
        /// </summary>
        /// <param name="m_SrcSent">用户输入的通用用语串</param>
        /// <param name="ThemeList">选择的文体，多个</param>
        /// <param name="page">分页信息</param>
        /// <returns>句式库链表</returns>
        public IQueryable<SentLib> GetSentLibByStringCondition(String m_SrcSent, List<int?> ThemeList, PageInfo page)
        {
            try
            {
                SentLibDao sentLibDao = new SentLibDao(DBContext);
                // The PageInfo object is handed to the DAO as is. Any paging it applies happens
                // there, and this method returns only the DAO's query.
                return sentLibDao.GetSentLibByStringCondition(m_SrcSent, ThemeList, page);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWriteSkillByStringCondition", className);
                return null;
            }
        }

        /// <summary>
        /// 获取句子开头及文体符合条件的所有句式总数
        /// </summary>
        /// <param name="sentword">句子</param>
        /// <param name="ThemeList">选择的文体，多个</param>
        /// <returns>句式总数</returns>
        public int getAllSentCountByPro(String sentword, List<int?> ThemeList)
        {
            try
            {
                SentLibDao SentLibDao = new SentLibDao(DBContext);
                // The DAO applies the same kind of filter, a sentence string plus a theme list,
                // and returns a count.
                return SentLibDao.getAllSentCountByPro(sentword, ThemeList);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "getAllSentCountByPro", className);
                // 0 is returned on an exception, the same value as a real count with no matches,
                // so only the log can show that an error occurred.
                return 0;
            }
        }

        /// <summary>
        /// 查找句子在句式库中是否存在
        /// </summary>
        /// <param name="sent">待匹配句子</param>
        /// <param name="matchSum">匹配数目</param>
        /// <param name="TopCount">最多匹配数</param>
        /// <param name="pMsg">输出消息</param>
        /// <param name="memSentList">返回的句式链表</param>
        /// <returns>内部匹配结果</returns>
        public int SentCheck(string sent, int matchSum, int TopCount, out string pMsg, out List<MatchSent> memSentList)
        {
            try
            {
                SentLibDao SentLibDao = new SentLibDao(DBContext);
                // The DAO fills pMsg and memSentList through the out parameters and returns an int
                // status, which is passed back unchanged.
                int status = SentLibDao.SentCheck(sent, matchSum, TopCount, out pMsg, out memSentList);

                return status;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetSentByConditions", className);
                // C# requires both out parameters to be assigned before returning, so the catch
                // sets them to an empty message and an empty list. This way callers never receive
                // a null list, even on error.
                pMsg = "";
                memSentList = new List<MatchSent>();
                // Status 0 is returned after an exception, so callers cannot tell that case apart
                // from a DAO call that itself returned 0.
                return 0;
            }
        }
    }
}
