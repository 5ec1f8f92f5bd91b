/*
 * Exposes ExamQuestion storage through ExamQuestionDao. It covers insert, update and delete,
 * lookups by ID, year and article type, a listing of all rows, an insert that reports the new ID,
 * and a category-name lookup. Each method creates its own DAO over the one DBContext this instance
 * holds and forwards its arguments. Any exception is replaced by a log entry and a failure value:
 * false, null or -1. Query methods return the DAO's IQueryable as is, so further LINQ operators a
 * caller applies compose onto it.
 */
using System;
using System.Linq;
using WriteSysDao;
using WriteSysDao.WriteExercise;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysBll.WriteExercise
{
    public class ExamQuestionBll
    {
        /// <summary>
        /// Class label attached to every log entry written from this class.
        /// </summary>
        private const string className = "ExamQuestionBll";

        /// <summary>
        /// Not initialised inline, so it keeps the default null if the lookup in the parameterless
        /// constructor throws.
        /// </summary>
        private WriteSysEntities DBContext;

        public ExamQuestionBll()
        {
            // A failed lookup is swallowed. The problem surfaces only when a method's DAO call
            // throws, and that exception is logged.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the supplied context as given. Passing the same context to several business
        /// objects lets their DAOs share it.
        /// </summary>
        public ExamQuestionBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入作文题库信息
        /// </summary>
        /// <param name="m_ExamQuestion">作文题库实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool InsertExamQuestion(ExamQuestion m_ExamQuestion)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // The entity is forwarded without validation at this layer.
                bool bRet = mExamQuestionDao.InsertExamQuestion(m_ExamQuestion);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertExamQuestion", className);
                // false here means an exception was caught. A false returned by the DAO itself
                // looks the same to the caller.
                return false;
            }
           
        }

        /// <summary>
        /// 更新作文题库信息
        /// </summary>
        /// <param name="m_ExamQuestion">作文题库实例</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool UpdateExamQuestion(ExamQuestion m_ExamQuestion)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                bool bRet = mExamQuestionDao.UpdateExamQuestion(m_ExamQuestion);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateExamQuestion", className);
                return false;
            }

        }

        /// <summary>
        /// 删除作文题库信息
        /// </summary>
        /// <param name="m_ExamQuestionId">作文题库ID</param>
        /// <returns>操作是否成功的状态标志</returns>
        public bool DeleteExamQuestion(int m_ExamQuestionId)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // Only the ID is forwarded. The handling of an ID with no matching row belongs to
                // the DAO.
                bool bRet = mExamQuestionDao.DeleteExamQuestion(m_ExamQuestionId);
                return bRet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteExamQuestion", className);
                return false;
            }
          
        }

        /// <summary>
        /// 查询作文题库，根据ID号
        /// </summary>
        /// <param name="m_ExamQuestionId">作文题库ID</param>
        /// <returns>ExamQuestion类的对象</returns>
        public ExamQuestion GetExamQuestionById(int m_ExamQuestionId)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                ExamQuestion mExamQuestion = mExamQuestionDao.GetExamQuestionById(m_ExamQuestionId);
                return mExamQuestion;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionById", className);
                // Returns null after a caught exception, so callers should check it before reading
                // fields.
                return null;
            }
           
        }

        /// <summary>
        /// 查询所有作文题库
        /// </summary>
        /// <returns>ExamQuestion类列表</returns>
        public IQueryable<ExamQuestion> GetAllExamQuestion()
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // No filter is added. The DAO's full query is returned without being enumerated
                // here.
                IQueryable<WriteSysEntity.DB.ExamQuestion> mExamQuestions = mExamQuestionDao.GetAllExamQuestion();
                return mExamQuestions;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllExamQuestion", className);
                return null;
            }
        }

        /// <summary>
        /// 通过年份查询所有作文题库
        /// </summary>
        /// <param name="mYear">年份</param>
        /// <returns>ExamQuestion类列表</returns>
        public IQueryable<ExamQuestion> GetExamQuestionByYear(int mYear)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // mYear goes to the DAO unchecked, so any int, including 0 or a negative value, is
                // forwarded.
                IQueryable<WriteSysEntity.DB.ExamQuestion> mExamQuestions = mExamQuestionDao.GetExamQuestionByYear(mYear);
                return mExamQuestions;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionByYear", className);
                return null;
            }
        }

        /// <summary>
        /// 通过题目分类ID查询所有作文题库
        /// </summary>
        /// <param name="ArticleTypeID">题目分类ID</param>
        /// <returns>ExamQuestion类列表</returns>
        public IQueryable<ExamQuestion> GetExamQuestionByArticleTypeID(int ArticleTypeID)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // ArticleTypeID is forwarded as is, and the resulting query is not enumerated at
                // this layer.
                IQueryable<WriteSysEntity.DB.ExamQuestion> mExamQuestions = mExamQuestionDao.GetExamQuestionByArticleTypeID(ArticleTypeID);
                return mExamQuestions;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionByArticleTypeID", className);
                return null;
            }
        }

        /// <summary>
        /// 插入作文题库信息
        /// </summary>
        /// <param name="m_ExamQuestion">作文题库实例</param>
        /// <returns>新题目ID，-1表示操作失败</returns>
        public int InsertExamQuestionEx(ExamQuestion m_ExamQuestion)
        {
            
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                // Runs the same DAO insert as InsertExamQuestion. Its boolean result is kept in
                // bRet but does not affect what this method returns.
                bool bRet = mExamQuestionDao.InsertExamQuestion(m_ExamQuestion);

                // Returns the ExamQuestionID the passed entity holds after the insert call. If the
                // DAO reports false without throwing, that ID is still returned. So -1 appears
                // only when an exception is caught.
                return m_ExamQuestion.ExamQuestionID;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertExamQuestionEx", className);
                // Returns -1 once the exception has been logged.
                return -1;
            }

        }

        /// <summary>
        /// 获取指定ID的题目分类的名称
        /// </summary>
        /// <param name="nID">指定ID</param>
        /// <returns>名称</returns>
        public string GetCategoryNameByID(int nID)
        {
            try
            {
                ExamQuestionDao mExamQuestionDao = new ExamQuestionDao(DBContext);
                
                // The DAO's string is returned unchanged. Whatever it yields for an unknown ID
                // reaches the caller as is.
                return mExamQuestionDao.GetCategoryNameByID(nID);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCategoryNameByID", className);
                // Returns null after a caught exception, which callers must handle before using
                // the name.
                return null;
            }
        }
    }
}
