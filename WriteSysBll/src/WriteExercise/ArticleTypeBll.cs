/*
 * Forwards create, update, delete and query calls for ArticleType records to ArticleTypeDao,
 * giving callers fallback values instead of exceptions. The context is taken from DBContextManager
 * or passed in, then shared by the new DAO each method creates. Single-item calls return a bool or
 * entity, while the three list calls return IQueryable results that are filtered by the DAO. On
 * any exception the message is logged with the method name and className, and false or null is
 * returned.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysDao.WriteExercise;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
    public class ArticleTypeBll
    {
        const string className = "ArticleTypeBll";
        WriteSysEntities DBContext;

        /// <summary>
        /// If GetDBContext throws, the error is swallowed and DBContext is left null for every
        /// method.
        /// </summary>
        public ArticleTypeBll() { try { DBContext = DBContextManager.GetDBContext(); } catch (Exception) { } }
        /// <summary>
        /// Lets a caller share an existing context with this object; no null check is made.
        /// </summary>
        public ArticleTypeBll(WriteSysEntities mDBContext) { DBContext = mDBContext; }

        public bool InsertArticleType(ArticleType m_ArticleType)
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.InsertArticleType(m_ArticleType);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertArticleType", className);
                return false;
            }
        }

        public bool UpdateArticleType(ArticleType m_ArticleType)
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.UpdateArticleType(m_ArticleType);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateArticleType", className);
                return false;
            }
        }

        /// <summary>
        /// false stands for both a caught exception and an unsuccessful delete reported by the DAO.
        /// </summary>
        public bool DeleteArticleType(int m_ArticleTypeId)
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.DeleteArticleType(m_ArticleTypeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteArticleType", className);
                return false;
            }
        }

        /// <summary>
        /// null covers both "no such id" and a caught exception.
        /// </summary>
        public ArticleType GetArticleTypeById(int m_ArticleTypeId)
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.GetArticleTypeById(m_ArticleTypeId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetArticleTypeById", className);
                return null;
            }
        }

        /// <summary>
        /// The query is returned unexecuted; database errors deferred until enumeration happen
        /// outside this try block.
        /// </summary>
        public IQueryable<ArticleType> GetAllArticleType()
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.GetAllArticleType();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllArticleType", className);
                return null;
            }
        }

        /// <summary>
        /// Takes no argument, so any selection by write format is done inside the DAO.
        /// </summary>
        public IQueryable<ArticleType> GetAllArticleTypeByWriteFormat()
        {
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.GetAllArticleTypeByWriteFormat();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllArticleTypeByWriteFormat", className);
                return null;
            }
        }

        /// <summary>
        /// 获取考试专题的ArticleType
        /// </summary>
        /// <returns></returns>
        public IQueryable<ArticleType> GetAllArticleTypeByExamQuestion()
        {
            // Follows the same rules as the other list calls: null on a caught exception, and
            // deferred errors are not logged here.
            try
            {
                ArticleTypeDao articleTypeDao = new ArticleTypeDao(DBContext);
                return articleTypeDao.GetAllArticleTypeByExamQuestion();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllArticleTypeByExamQuestion", className);
                return null;
            }
        }
    }
}
