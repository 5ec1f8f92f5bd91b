/*
 * Reads and writes ExamQuestionSection rows through an Entity Framework context that the caller
 * hands in, so several DAOs can share one context and its pending changes. Each write ends in
 * SaveChanges and reports whether any row was written. Each failure is logged under the method's
 * name and thrown again. Lookups by id use First, so a missing id throws rather than returning
 * null.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysDao.WriteExercise
{
    /// <summary>
    /// 试卷的各部分（ExamQuestionSection）的数据访问
    /// </summary>
    public class ExamQuestionSectionDao
    {
        private static string className = "ExamQuestionSectionDao";
        /// <summary>
        /// Shared context from the constructor; SaveChanges in any method here also saves changes
        /// that other code has made in it.
        /// </summary>
        WriteSysEntities DBContext;
        public ExamQuestionSectionDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public bool InsertExamQuestionSection(ExamQuestionSection m_ExamQuestionSection)
        {
            try
            {
                DBContext.AddToExamQuestionSection(m_ExamQuestionSection);
                // True when SaveChanges wrote at least one row; it counts every pending change in
                // the context, not only this insert.
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertExamQuestionSection", className);
                throw e;
            }
        }

        /// <summary>
        /// 按ID找到记录，复制各字段后保存
        /// </summary>
        public bool UpdateExamQuestionSection(ExamQuestionSection m_ExamQuestionSection)
        {
            try
            {
                // First throws InvalidOperationException when no row has this SectionId; the catch
                // logs it and throws it again.
                ExamQuestionSection result = DBContext.ExamQuestionSection.First(p => p.SectionId == m_ExamQuestionSection.SectionId);
                // Copies these seven fields onto the tracked row; any other column keeps its
                // stored value, and the passed object itself is not attached to the context.
                result.ExamQuestionId = m_ExamQuestionSection.ExamQuestionId;
                result.SectionNum = m_ExamQuestionSection.SectionNum;
                result.SectionKey = m_ExamQuestionSection.SectionKey;
                result.SectionContent = m_ExamQuestionSection.SectionContent;
                result.IntPrepareOne = m_ExamQuestionSection.IntPrepareOne;
                result.IntPrepareTwo = m_ExamQuestionSection.IntPrepareTwo;
                result.StringPrepareOne = m_ExamQuestionSection.StringPrepareOne;
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateExamQuestionSection", className);
                throw e;
            }
        }

        public bool DeleteExamQuestionSection(int m_ExamQuestionSectionId)
        {
            try
            {
                ExamQuestionSection result = DBContext.ExamQuestionSection.First(p => p.SectionId == m_ExamQuestionSectionId);
                // Marks the row deleted; nothing leaves the database until SaveChanges on the next
                // line.
                DBContext.DeleteObject(result);
                return DBContext.SaveChanges() >= 1;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExamQuestionSection", className);
                throw e;
            }
        }

        public ExamQuestionSection GetExamQuestionSectionById(int m_ExamQuestionSectionId)
        {
            try
            {
                return DBContext.ExamQuestionSection.First(p => p.SectionId == m_ExamQuestionSectionId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExamQuestionSectionById", className);
                throw e;
            }
        }

        public IQueryable<ExamQuestionSection> GetAllExamQuestionSection()
        {
            try
            {
                // Returns a deferred query that runs when enumerated, after this method has
                // returned, so database errors at that point escape this catch and its log.
                return DBContext.ExamQuestionSection.Select(m => m);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllExamQuestionSection", className);
                throw e;
            }
        }

        public IQueryable<ExamQuestionSection> GetAllExamQuestionSectionByExamId(int examId)
        {
            try
            {
                // Also deferred; the ExamQuestionId filter is applied in the database when the
                // caller enumerates, which needs the context not yet disposed.
                return DBContext.ExamQuestionSection.Where(m => m.ExamQuestionId == examId);
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllExamQuestionSectionByExamId", className);
                throw e;
            }
        }
    }
}
