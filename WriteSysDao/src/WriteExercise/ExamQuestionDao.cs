/*
 * Creates, reads, updates and deletes ExamQuestion rows and makes a few lookups on Category and
 * Province, all through one Entity Framework context held by the instance. The context comes from
 * DBContextManager in the default constructor or is passed in by the caller. Writes stage a change
 * and call SaveChanges at once; update and delete first load the tracked row by ExamQuestionID, so
 * that row must exist. Single-row reads use First and throw when nothing matches, while list reads
 * return unexecuted queries. Failures in all methods except GetAllProvince are logged with the
 * method and class name and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteExercise
{
    public class ExamQuestionDao
    {
        #region "字段定义和初始化"

        private const string className = "ExamQuestionDao";
        private WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public ExamQuestionDao()
        {
            // If GetDBContext throws, the exception is discarded and DBContext stays null. Later
            // calls then fail with a null reference, which every method except GetAllProvince logs
            // and rethrows.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext"></param>
        public ExamQuestionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #endregion

        #region "插入新记录方法"

        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <returns></returns>
        public bool InsertExamQuestion(ExamQuestion m_ExamQuestion)
        {
            try
            {//保存到数据库
                DBContext.AddToExamQuestion(m_ExamQuestion); //调用添加方法
                //保存到数据库
                int queryResult = DBContext.SaveChanges();
                // True when SaveChanges reports at least one written entry.
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertExamQuestion", className);
                throw e;
            }
        }

        #endregion

        #region "修改记录方法"

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <returns></returns>
        public bool UpdateExamQuestion(ExamQuestion m_ExamQuestion)
        {
            // First throws when no question has this id, and that exception is logged and
            // rethrown. Otherwise these nine columns are copied onto the tracked row, and every
            // other field keeps its stored value.
            try
            {
                //查询记录
                var result = (from p in DBContext.ExamQuestion 
                              where (p.ExamQuestionID == m_ExamQuestion.ExamQuestionID)
                              select p).First<ExamQuestion>();

                result.ArticleTypeID = m_ExamQuestion.ArticleTypeID;
                result.ExamDesc = m_ExamQuestion.ExamDesc;
                result.ExamTime = m_ExamQuestion.ExamTime;
                result.ExamTitle = m_ExamQuestion.ExamTitle;
                result.ExamWordNum = m_ExamQuestion.ExamWordNum;
                result.IsSection = m_ExamQuestion.IsSection;
                result.ProvinceID = m_ExamQuestion.ProvinceID;
                result.SectionCount = m_ExamQuestion.SectionCount;
                result.CategoryID = m_ExamQuestion.CategoryID;




                //保存到数据库
                int queryResult = DBContext.SaveChanges();
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateExamQuestion", className);
                throw e;
            }
        }

        #endregion

        #region "删除记录方法"

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <returns></returns>
        public bool DeleteExamQuestion(int m_ExamQuestionId)
        {
            // The row is loaded first so that DeleteObject receives a tracked entity; a missing id
            // makes First throw before anything is deleted.
            try
            {
                //查询记录
                var result = (from p in DBContext.ExamQuestion 
                              where (p.ExamQuestionID == m_ExamQuestionId)
                              select p).First<ExamQuestion>();

                //保存到数据库
                DBContext.DeleteObject(result);
                int queryResult = DBContext.SaveChanges();
                if (queryResult >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExamQuestion", className);
                throw e;
            }
        }

        #endregion

        #region "获得自测题方法"

        /// <summary>
        /// 按ID获得自测题
        /// </summary>
        /// <returns></returns>
        public ExamQuestion GetExamQuestionById(int m_ExamQuestionId)
        {
            // Unlike the list methods, this runs the query here, so a missing id or a database
            // error is logged and rethrown from this method.
            try
            {
                //查询记录
                var QueryResult = from m in DBContext.ExamQuestion where (m.ExamQuestionID == m_ExamQuestionId) select m;

                return QueryResult.First <ExamQuestion >();


            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExamQuestionById", className);
                throw e;
            }
        }

        /// <summary>
        /// The query is returned unexecuted, so the catch covers only building it; errors while
        /// reading appear where the caller enumerates it.
        /// </summary>
        public IQueryable<ExamQuestion> GetAllExamQuestion()
        {
            try
            {
                var QueryResult = from m in DBContext.ExamQuestion select m;
                return QueryResult;


            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllExamQuestion", className);
                throw e;
            }
        }

        #endregion

        #region "按年读取自测题方法"

        /// <summary>
        /// 根据年份获得自测题
        /// </summary>
        /// <param name="mYear">年份数</param>
        /// <returns></returns>
        public IQueryable<ExamQuestion> GetExamQuestionByYear(int mYear)
        {
            // Compares ExamTime directly with the given year number.
            try
            {
                var QueryResult = from m in DBContext.ExamQuestion where (m.ExamTime == mYear) select m;

                return QueryResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionByYear", className);
                throw ex;
            }
        }

        #endregion

        #region "按应用文类别读取自测题方法"

        /// <summary>
        /// 按应用文类别读取自测题
        /// </summary>
        /// <param name="ArticleTypeID"></param>
        /// <returns></returns>
        public IQueryable<ExamQuestion> GetExamQuestionByArticleTypeID(int ArticleTypeID)
        {
            try
            {
                var QueryResult = from m in DBContext.ExamQuestion where (m.ArticleTypeID == ArticleTypeID) select m;

                return QueryResult;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionByArticleTypeID", className);
                throw ex;
            }
        }

        #endregion

        public string GetCategoryNameByID(int nID)
        {
            try
            {
                // Reads from Category rather than ExamQuestion. First throws if no category has
                // nID, and that exception is logged and rethrown.
                var QueryResult = from m in DBContext.Category where (m.CategoryID == nID) select m;
                Category category = QueryResult.First<Category>();
                return category.CategoryName;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetCategoryNameByID", className);
                throw ex;
            }
        }

        /// <summary>
        /// 按标题关键字和应用文类别读取自测题（类别为 0 时不限类别）
        /// </summary>
        public IQueryable<ExamQuestion> GetExamQuestionByFilter(string filter, int articleTypeId)
        {
            try
            {
                // An articleTypeId of 0 makes the type test true for every row, so only the title
                // filter applies. For example, ("report", 0) returns every question whose title
                // contains "report", while ("report", 3) also requires ArticleTypeID 3.
                return from m in DBContext.ExamQuestion where (articleTypeId == 0 || m.ArticleTypeID == articleTypeId) && m.ExamTitle.Contains(filter) select m;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionByFilter", className);
                throw ex;
            }
        }

        /// <summary>
        /// 读取所有省份
        /// </summary>
        public IQueryable<Province> GetAllProvince()
        {
            // Has no try block, so a null context throws straight to the caller without logging.
            return DBContext.Province;
        }
    }
}
