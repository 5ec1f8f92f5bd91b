/*
 * Handles creating, updating, deleting and looking up ExamQuestionSection rows. Each call is
 * delegated to a new ExamQuestionSectionDao over the instance's WriteSysEntities context. That
 * context comes from DBContextManager or from the caller, and every DAO made by one object shares
 * it. Each method logs exceptions with WriteSysLog and returns false for writes or null for reads.
 * No method here checks its arguments; all validation is left to the DAO.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.WriteExercise;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysBll.WriteExercise
{
    public class ExamQuestionSectionBll
    {
        private const string className = "ExamQuestionSectionBll";
        private WriteSysEntities DBContext;

        public ExamQuestionSectionBll()
        {
            try
            {
                // If obtaining the context throws, the exception is discarded and DBContext
                // remains null for all later DAO calls.
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// Lets a caller supply the context, so this object and others can operate on the same
        /// context instance. The argument is stored without checks.
        /// </summary>
        public ExamQuestionSectionBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="m_ExamQuestionSection"></param>
        /// <returns></returns>
        public bool InsertExamQuestionSection(ExamQuestionSection m_ExamQuestionSection)
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // True or false comes straight from the DAO. Only an exception is turned into
                // false here.
                return demo.InsertExamQuestionSection(m_ExamQuestionSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertExamQuestionSection", className);
                return false;
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="m_ExamQuestionSection"></param>
        /// <returns></returns>
        public bool UpdateExamQuestionSection(ExamQuestionSection m_ExamQuestionSection)
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // The entity is forwarded unchanged. Which fields get written is decided by the
                // DAO.
                return demo.UpdateExamQuestionSection(m_ExamQuestionSection);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateExamQuestionSection", className);
                return false;
            }
            
        }
        /// <summary>
        /// 根据Id删除
        /// </summary>
        /// <param name="m_ExamQuestionSectionId"></param>
        /// <returns></returns>
        public bool DeleteExamQuestionSection(int m_ExamQuestionSectionId)
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // Deletion is by id alone. The result is the DAO's boolean, or false if it throws.
                return demo.DeleteExamQuestionSection(m_ExamQuestionSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteExamQuestionSection", className);
                return false;
            }

        }
        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <param name="m_ExamQuestionSectionId"></param>
        /// <returns></returns>
        public ExamQuestionSection GetExamQuestionSectionById(int m_ExamQuestionSectionId)
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // A null return means either that an exception was logged or that the DAO itself
                // returned null.
                return demo.GetExamQuestionSectionById(m_ExamQuestionSectionId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetExamQuestionSectionById", className);
                return null;
            }

        }

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns></returns>
        public IQueryable<ExamQuestionSection> GetAllExamQuestionSection()
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // Returned as an unevaluated query. Enumeration in the caller happens outside this
                // catch, so errors raised then propagate to the caller.
                return demo.GetAllExamQuestionSection();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllExamQuestionSection", className);
                return null;
            }            
        }
        /// <summary>
        /// 根据试卷ID查询试卷部分列表
        /// </summary>
        /// <param name="exerId"></param>
        /// <returns></returns>
        public IQueryable<ExamQuestionSection> GetAllExamQuestionSectionByExerId(int exerId)
        {
            try
            {
                ExamQuestionSectionDao demo = new ExamQuestionSectionDao(DBContext);
                // The exerId parameter is passed to GetAllExamQuestionSectionByExamId, so here the
                // exam id and exerId are the same value.
                return demo.GetAllExamQuestionSectionByExamId(exerId);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllExamQuestionSectionByExerId", className);
                // Failure yields null rather than an empty query, so callers must check before
                // enumerating.
                return null;
            }
        }
    }
}
