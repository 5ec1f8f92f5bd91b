/*
 * Stores and queries Question rows, each linking SysUserID and Stu_SysUserID to a question, its
 * answer and their times. One context per instance, from DBContextManager or from the caller,
 * backs every method. Update loads the stored row by QuestionID and copies the editable fields
 * onto it before saving, and the list queries filter by SysUserID, by one student or by a set of
 * students, returning deferred queries. Failures are logged with the method and class names and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteOnline
{
    public class QuestionDao
    {
        private const string className = "QuestionDao";

        private WriteSysEntities DBContext;


        public QuestionDao()
        {
            try
            {
                // An exception here is dropped and leaves DBContext null, so later calls fail.
                DBContext = DBContextManager.GetDBContext();

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lets this DAO share a context, and thus its pending changes, with other DAOs.
        /// </summary>
        public QuestionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public bool InsertQuestion(Question m_Question)
        {
            try
            {
                DBContext.AddToQuestion(m_Question);

                int rownum = DBContext.SaveChanges();

                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("InsertQuestion", className);
                throw e;
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool UpdateQuestion(Question m_Question)
        {
            Question col;
            int rownum;
            try
            {
                // The tracked copy is fetched so the argument may be a detached object; First
                // throws when no row has that QuestionID.
                col = (from p in DBContext.Question where p.QuestionID == m_Question.QuestionID select p).First();

                // Seven columns are copied; QuestionID and any column not listed keep their stored
                // values.
                col.SysUserID = m_Question.SysUserID;

                col.Stu_SysUserID = m_Question.Stu_SysUserID;

                col.QuestionContent = m_Question.QuestionContent;

                col.QuestionTime = m_Question.QuestionTime;

                col.Answer = m_Question.Answer;

                col.AnswerTime = m_Question.AnswerTime;

                col.ShareStatus = m_Question.ShareStatus;

                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("UpdateQuestion", className);
                throw e;
            }
        }


        /// <summary>
        /// Delete 数据
        /// 删除传入的数据
        /// </summary>
        public bool DeleteQuestion(int m_QuestionId)
        {
            Question m;
            int rownum;
            try
            {

                // First throws for an unknown id, so deleting a missing question raises an
                // exception instead of returning false.
                m = (from p in DBContext.Question where p.QuestionID == m_QuestionId select p).First();
                DBContext.DeleteObject(m);

                rownum = DBContext.SaveChanges();
                if (rownum < 1) return false;
                return true;
            }
            catch (Exception e)
            {
                e.Message.PrintLog("DeleteQuestion", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 根据ID查询
        /// </summary>
        public Question GetQuestionById(int m_QuestionId)
        {
            IQueryable<Question> gcol;
            Question col;
            try
            {

                gcol = from m in DBContext.Question where m.QuestionID == m_QuestionId select m;

                col = gcol.First();
                return col;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetQuestionById", className);
                throw e;
            }
        }

        /// <summary>
        /// Select 数据
        /// 查询该类对应的所有数据
        /// </summary>
        public IQueryable<Question> GetAllQuestion()
        {
            try
            {
                return from m in DBContext.Question select m;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllQuestion", className);
                throw e;
            }
        }

        /// <summary>
        /// 查询学生对应的所有信息
        /// </summary>
        public IQueryable<Question> GetAllQuestionByStu(int stuid)
        {
            IQueryable<Question> gcol;
            try
            {
                // Matches on the student column Stu_SysUserID; deferred until the caller
                // enumerates it.
                gcol = from m in DBContext.Question where m.Stu_SysUserID == stuid select m;
                return gcol;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllQuestionByStu", className);
                throw e;
            }
        }

        /// <summary>
        /// 获取老师相关的全部信息
        /// </summary>
        public IQueryable<Question> GetAllQuestionByTea(int teaid)
        {
            IQueryable<Question> gcol;
            try
            {
                // Matches on SysUserID rather than the student column; deferred until enumerated.
                gcol = from m in DBContext.Question where m.SysUserID == teaid select m;
                return gcol;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllQuestionByTea", className);
                throw e;
            }
        }


        /// <summary>
        /// 查询班级里学生对应的所有信息
        /// </summary>
        public IQueryable<Question> GetAllQuestionByStuList(List<int> stulist)
        {
            IQueryable<Question> gcol;
            try
            {
                // Contains becomes a membership test in the query: for stulist [3, 7] only
                // questions with Stu_SysUserID 3 or 7 come back, and an empty list returns none.
                // The list is read when the query runs, so changes made to it before enumeration
                // affect the result.
                gcol = from m in DBContext.Question where stulist.Contains(m.Stu_SysUserID) select m;
                return gcol;

            }
            catch (Exception e)
            {
                e.Message.PrintLog("GetAllQuestionByStuList", className);
                throw e;
            }
        }


    }
}
