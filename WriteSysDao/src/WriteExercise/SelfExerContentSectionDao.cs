/*
 * Stores and reads SelfExerContentSection rows through the WriteSysEntities object context held in
 * DBContext. Each write method stages its change in that context and calls SaveChanges, so it
 * returns true only when at least one row was written. Each method logs any exception under its
 * own name and then rethrows it. The one exception is the query returned by
 * GetAllSelfExerContentSection, which fails only later, when the caller runs it.
 */
using System;
using System.Linq;
using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
namespace WriteSysDao.WriteExercise
{
    public class SelfExerContentSectionDao
    {
        /// <summary>
        /// Tag passed to WriteSysLog.PrintLog so log lines can be traced to this class.
        /// </summary>
        private const string className = "SelfExerContentSectionDao";
        /// <summary>
        /// Every method reads and writes through this one context, so a SaveChanges here also
        /// writes any change another caller left pending in it.
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 默认构造函数。设置DBContext对象。
        /// </summary>
        public SelfExerContentSectionDao()
        {
            // If GetDBContext throws, the exception is dropped and DBContext stays null. Every
            // later call then throws a NullReferenceException, which that method logs and
            // rethrows.
            try
            {
                this.DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 带参数的构造函数。设置DBContext对象。
        /// </summary>
        public SelfExerContentSectionDao(WriteSysEntities mDBContext)
        {
            // Passing in a context lets several DAOs share it, so one SaveChanges writes all of
            // their changes together.
            this.DBContext = mDBContext;
        }
        /// <summary>
        /// 向自测练习题目范围表增加一条记录
        /// </summary>
        /// <param name="m_SelfExerContentSection">自测练习题目的实体类对象</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool InsertSelfExerContentSection(SelfExerContentSection m_SelfExerContentSection)
        {
            try
            {
                this.DBContext.AddToSelfExerContentSection(m_SelfExerContentSection);
                //我们可以在单个环境中运行SaveChanges
                //来持久化对对象上下文中的对象所作的所有更改。
                int result = DBContext.SaveChanges();
                // SaveChanges returns the number of rows affected. Adding one section gives 1, so
                // the method returns true; 0 gives false.
                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "InsertSelfExerContentSection", className);
                throw exp;
            }
        }
        /// <summary>
        /// 更新自测练习题目范围表的一条记录
        /// </summary>
        /// <param name="m_SelfExerContentSection">自测练习题目的实体类对象</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool UpdateSelfExerContentSection(SelfExerContentSection m_SelfExerContentSection)
        {
            try
            {
                // Nothing is attached or copied from the argument. Only changes the context
                // already tracks are saved, so the entity must have been loaded and changed
                // through this same DBContext, and the count covers every pending change.
                int result = DBContext.SaveChanges();

                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "UpdateSelfExerContentSection", className);
                throw exp;
            }
        }
        /// <summary>
        /// 根据Id删除自测练习题目范围表的一条记录
        /// </summary>
        /// <param name="m_SelfExerContentSectionId">自测练习题目的ID</param>
        /// <returns>成功则返回true，否则返回false</returns>
        public bool DeleteSelfExerContentSection(int m_SelfExerContentSectionId)
        {
            try
            {
                // The match is on SectionId. First throws InvalidOperationException when no row
                // has that id, and the catch logs and rethrows it.
                var m_SelfExerContentSection = DBContext.SelfExerContentSection.First(p => p.SectionId == m_SelfExerContentSectionId);
                this.DBContext.DeleteObject(m_SelfExerContentSection);
                int result = DBContext.SaveChanges();
                return result < 1 ? false : true;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "DeleteSelfExerContentSection", className);
                throw exp;
            }
        }
        /// <summary>
        /// 根据Id获取一个自测练习题目范围
        /// </summary>
        /// <param name="m_SelfExerContentSectionId">自测练习题目范围的ID</param>
        /// <returns>返回一个自测练习题目范围的实体类对象</returns>
        public SelfExerContentSection GetSelfExerContentSectionById(int m_SelfExerContentSectionId)
        {
            try
            {
                var rs = from m in DBContext.SelfExerContentSection
                         where m.SectionId == m_SelfExerContentSectionId
                         select m;
                // Throws when no row matches rather than returning null.
                return rs.First();
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetSelfExerContentSectionById", className);
                throw exp;
            }
        }
        

        /// <summary>
        /// 查询所有自测练习题目范围表
        /// </summary>
        /// <returns>返回所有自测练习题目范围的实体类对象集合</returns>
        public IQueryable<SelfExerContentSection> GetAllSelfExerContentSection()
        {
            try
            {
                var rs = from m in DBContext.SelfExerContentSection
                         select m;
                // The query is deferred and runs only when the caller enumerates it, so database
                // errors surface there and not in this catch.
                return rs;
            }
            catch (Exception exp)
            {
                WriteSysLog.PrintLog(exp.Message, "GetAllSelfExerContentSection", className);
                throw exp;
            }
        }
    }
}
