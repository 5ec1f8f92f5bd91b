/*
 * Reads and writes StuExerSection rows, keyed by SectionId and tied to a student exercise record
 * by StuExerId, through one WriteSysEntities context held for the object's life. Single-row
 * insert, update and delete change tracked entities, call SaveChanges and report whether anything
 * was written. The two bulk deletes remove all sections of one student exercise record, or of
 * every student record under one teacher exercise, by loading the matches, marking each deleted
 * and saving once. Each data method logs a caught exception with its name and the class name, then
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteExercise
{
    public class StuExerSectionDao
    {
        /// <summary>
        /// 所操作的类型
        /// </summary>
        private const string className = "StuExerSectionDao";
        /// <summary>
        /// 数据上下文
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 构造方法
        /// </summary>
        public StuExerSectionDao()
        {
            try
            {
                // If GetDBContext throws, the exception is swallowed and DBContext stays null
                // until a data method fails inside its own try.
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext">数据上下文</param>
        public StuExerSectionDao(WriteSysEntities mDBContext)
        {
            // With a context shared across DAOs, one SaveChanges here also writes their pending
            // changes.
            DBContext = mDBContext;
        }
        #region 增删改查操作
        /// <summary>
        /// 插入一个对象
        /// </summary>
        /// <param name="m_StuExerSection">所插入的对象</param>
        /// <returns>是否操作成功</returns>
        public Boolean InsertStuExerSection(StuExerSection m_StuExerSection)
        {
            try
            {
                DBContext.AddToStuExerSection(m_StuExerSection);
                int i = DBContext.SaveChanges();
                // A count below one means nothing was written and is reported as false.
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertStuExerSection", className);
                throw ex;
            }
        }
        /// <summary>
        /// 更新一个对象
        /// </summary>
        /// <param name="m_StuExerSection">所要更新的对象</param>
        /// <returns>是否操作成功</returns>
        public Boolean UpdateStuExerSection(StuExerSection m_StuExerSection)
        {
            try
            {
                // The stored row is loaded by SectionId and overwritten field by field, so every
                // listed field takes the argument's value, null or empty values included;
                // SectionId itself is unchanged, and a missing id throws from First.
                var modifyStuExerSection = DBContext.StuExerSection.First(p => p.SectionId == m_StuExerSection.SectionId);
                modifyStuExerSection.IntPrepareOne = m_StuExerSection.IntPrepareOne;
                modifyStuExerSection.IntPrepareTwo = m_StuExerSection.IntPrepareTwo;
                modifyStuExerSection.SectionContent = m_StuExerSection.SectionContent;
                modifyStuExerSection.SectionKey = m_StuExerSection.SectionKey;
                modifyStuExerSection.SectionNum = m_StuExerSection.SectionNum;
                modifyStuExerSection.StringPrepareOne = m_StuExerSection.StringPrepareOne;
                // Reassigning StuExerId moves the section under another student exercise record.
                modifyStuExerSection.StuExerId = m_StuExerSection.StuExerId;
                int i = DBContext.SaveChanges();
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateStuExerSection", className);
                throw ex;
            }
        }
        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="m_StuExerSectionId">所要删除的实体ID</param>
        /// <returns>是否操作成功</returns>
        public Boolean DeleteStuExerSection(int m_StuExerSectionId)
        {
            try
            {
                // The tracked entity is fetched first because DeleteObject needs it; an absent id
                // throws from First.
                var deleteStuExerSection = DBContext.StuExerSection.First(p => p.SectionId == m_StuExerSectionId);
                DBContext.DeleteObject(deleteStuExerSection);
                int i = DBContext.SaveChanges();
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSection", className);
                throw ex;
            }
        }
        /// <summary>
        /// 查询StuExerSection对象
        /// </summary>
        /// <param name="m_StuExerSectionId">StuExerSection的ID</param>
        /// <returns>查询到的对象</returns>
        public StuExerSection GetStuExerSectionById(int m_StuExerSectionId)
        {
            try
            {
                var findStuExerSection = DBContext.StuExerSection.Where(m => m.SectionId == m_StuExerSectionId);
                // First throws when nothing matches, so a missing id never returns null.
                StuExerSection getStuExerSection = findStuExerSection.First() as StuExerSection;
                return getStuExerSection;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetStuExerSectionById", className);
                throw ex;
            }
        }
        /// <summary>
        /// 获取所有StuExerSection对象
        /// </summary>
        /// <returns>获取所有StuExerSection对象</returns>
        public IQueryable<StuExerSection> GetAllStuExerSection()
        {
            try
            {
                // The query is deferred; errors raised while the caller enumerates it are not
                // logged here.
                IQueryable<StuExerSection> getStuExerSectionContent = DBContext.StuExerSection.Select(m => m);
                return getStuExerSectionContent;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllStuExerSection", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据Teach_Exercise_ID删除StuExerSection
        /// </summary>
        /// <param name="m_TeachExerId">教师布置练习ID</param>
        /// <returns>操作是否成功</returns>
        public Boolean DeleteStuExerSectionByTeachExerId(int m_TeachExerId)
        {
            try
            {
                // Matches through the StuExer navigation on its TeachExerID; ToList loads every
                // match before any is marked deleted, so the loop walks a fixed list rather than
                // an open query.
                List<StuExerSection> deleteStuExerSectionList = (from p in DBContext.StuExerSection
                                                                    where p.StuExer.TeachExerID == m_TeachExerId
                                                                    select p).ToList();
                foreach (StuExerSection deleteStuExerSection in deleteStuExerSectionList)
                {
                    DBContext.DeleteObject(deleteStuExerSection);
                }
                // One SaveChanges removes all marked sections together; its count is not checked,
                // so the method returns true even when nothing matched.
                int i = DBContext.SaveChanges();
                return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSectionByTeachExerId", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据Stu_Exercise_ID删除StuExerSection
        /// </summary>
        /// <param name="m_StuExerId">学生练习记录ID</param>
        /// <returns>操作是否成功</returns>
        public Boolean DeleteStuExerSection_StuExerId(int m_StuExerId)
        {
            try
            {
                // Filters on the section's own StuExerId instead of going through StuExer.
                List<StuExerSection> deleteStuExerSectionList = (from p in DBContext.StuExerSection
                                                                 where p.StuExerId == m_StuExerId
                                                                 select p).ToList();
                // The check only skips an empty loop; SaveChanges runs in either case.
                if (deleteStuExerSectionList.Count > 0)
                {
                    foreach (StuExerSection deleteStuExerSection in deleteStuExerSectionList)
                    {
                        DBContext.DeleteObject(deleteStuExerSection);
                    }
                }
                int i = DBContext.SaveChanges();
                // When nothing matched and no other change is pending, SaveChanges returns zero
                // and this reports false, whereas the TeachExerId variant returns true in that
                // case.
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteStuExerSection_StuExerId", className);
                throw ex;
            }
        }
        #endregion
    }
}
