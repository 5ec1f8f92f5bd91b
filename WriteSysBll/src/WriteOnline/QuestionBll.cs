/*
 * Handles question-and-answer records for online questioning by forwarding to QuestionDao. Besides
 * plain create, update, delete and lookup, it offers three queries that select questions by a
 * student, by a teacher, or by a list of students. Every call builds its own DAO over the context
 * taken when the object was created. Exceptions are caught and logged through WriteSysLog.PrintLog
 * with the method name and className. They are then turned into false for writes and null for
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteOnline
{
    /// <summary>
    /// 问答表（Question）的业务处理类
    /// </summary>
    public class QuestionBll
    {
        private const string className = "QuestionBll";
        /// <summary>
        /// Set once in a constructor and passed to each DAO, so all calls on one instance use one
        /// context.
        /// </summary>
        private WriteSysEntities DBContext;

        public QuestionBll()
        {
            // An exception from the context manager is discarded without logging, leaving
            // DBContext null.
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Used when the caller already owns a context and wants these operations to share it.
        /// </summary>
        public QuestionBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 添加
        /// <summary>
        /// 添加问答表（Question）
        /// </summary>
        /// <param name="m_Question">问答题实体</param>
        /// <returns>是否添加成功</returns>
        public bool InsertQuestion(Question m_Question)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // Returns the DAO's result; false also stands for an exception caught below.
                return QuestionDao.InsertQuestion(m_Question);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertQuestion", className);
                return false;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改问答表（Question）
        /// </summary>
        /// <param name="m_Question">问答题实体</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateQuestion(Question m_Question)
        {
             try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // An update error is logged under UpdateQuestion and reported as false.
                return QuestionDao.UpdateQuestion(m_Question);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateQuestion", className);
                return false;
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除问答表（Question）
        /// </summary>
        /// <param name="m_QuestionId">问答题表Id</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteQuestion(int m_QuestionId)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // A failed delete and a delete that throws both come back as false.
                return QuestionDao.DeleteQuestion(m_QuestionId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteQuestion", className);
                return false;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 根据问答题表Id查询问答题（Question）
        /// </summary>
        /// <param name="m_QuestionId">问答题表Id</param>
        /// <returns>问答题实体</returns>
        public Question GetQuestionById(int m_QuestionId)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // Null can mean either no question with this id or a logged exception.
                return QuestionDao.GetQuestionById(m_QuestionId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetQuestionById", className);
                return null;
            }
        }


        /// <summary>
        /// 获取所有问答表（Question）
        /// </summary>
        /// <returns>所有问答题实体</returns>
        public IQueryable<Question> GetAllQuestion()
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // Returns the full question query from the DAO without running it here.
                return QuestionDao.GetAllQuestion();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllQuestion", className);
                return null;
            }
        }


        /// <summary>
        /// 获取有关某学生的问题-用于老师查看在线问答
        /// </summary>
        /// <returns>所有问答题实体</returns>
        public IQueryable<Question> GetAllQuestionByStu(int stuId)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // The student id goes to the DAO unchecked. A null result may hide a logged
                // exception.
                return QuestionDao.GetAllQuestionByStu(stuId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllQuestionByStu", className);
                return null;
            }
        }


        /// <summary>
        /// 获取有关属于某老师班级的问题-用于学生进行在线问答
        /// </summary>
        /// <returns>所有问答题实体</returns>
        public IQueryable<Question> GetAllQuestionByTea(int teaId)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // Selects by teacher id, as the counterpart of GetAllQuestionByStu. Any exception
                // yields null rather than an empty query.
                return QuestionDao.GetAllQuestionByTea(teaId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllQuestionByTea", className);
                return null;
            }
        }


        /// <summary>
        /// 获取有关属于某些学生的问题-用于老师查看在线问答
        /// </summary>
        /// <returns>所有问答题实体</returns>
        public IQueryable<Question> GetAllQuestionByStuList(List<int> stulist)
        {
            try
            {
                WriteSysDao.WriteOnline.QuestionDao QuestionDao = new WriteSysDao.WriteOnline.QuestionDao(DBContext);
                // The whole student id list is passed to the DAO. A null or empty list is not
                // checked here, so its handling depends on the DAO.
                return QuestionDao.GetAllQuestionByStuList(stulist);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllQuestionByStuList", className);
                return null;
            }
        }
        #endregion
    }
}
