/*
 * Maintains topic word type records: inserting, renaming, deleting, and looking them up by id or
 * all together through a WriteSysEntities object context. Changes are staged on the context and
 * committed by SaveChanges, returning true when at least one object was written. Lookups by id use
 * First, so a missing id raises an exception, which is logged with the class and method name and
 * then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using WriteSysUtil;

namespace WriteSysDao.WriteTopicWord
{
    public class TopicWordTypeDao
    {
        private const string className = "TopicWordTypeDao";
        /// <summary>
        /// 数据库上下文
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// If DBContextManager throws, the error is dropped and DBContext remains null, so each
        /// method then fails on that null, logs it and rethrows.
        /// </summary>
        public TopicWordTypeDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets callers share one context, so one SaveChanges commits their combined changes.
        /// </summary>
        public TopicWordTypeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }


        /// <summary>
        /// 插入题目特征词类别
        /// </summary>
        /// <param name="m_TopicWordType"></param>
        /// <returns></returns>
        public bool InsertTopicWordType(TopicWordType m_TopicWordType)
        {
            try
            {
                // Marks the new type as added; SaveChanges on the next line writes it and returns
                // the object count.
                DBContext.AddToTopicWordType(m_TopicWordType);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertTopicWordType", className);
                throw e;
            }
        }

        /// <summary>
        /// 修改题目特征词类别
        /// </summary>
        /// <param name="m_TopicWordType"></param>
        /// <returns></returns>
        public bool UpdateTopicWordType(TopicWordType m_TopicWordType)
        {
            try
            {
                // First throws InvalidOperationException when no row has this id; the catch logs
                // and rethrows it.
                TopicWordType TopicWordType = DBContext.TopicWordType.First(p=>p.TopicWordTypeId==m_TopicWordType.TopicWordTypeId);
                
                // Only the name is copied from the argument; any other value on m_TopicWordType is
                // ignored, and the tracked entity carries the change into SaveChanges.
                TopicWordType.TopicWordTypeName = m_TopicWordType.TopicWordTypeName;
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateTopicWordType", className);
                throw e;
            }
        }

        /// <summary>
        /// 删除题目特征词类别
        /// </summary>
        /// <param name="m_TopicWordTypeId"></param>
        /// <returns></returns>
        public bool DeleteTopicWordType(int m_TopicWordTypeId)
        {
            try
            {
                // The entity must be loaded before it can be deleted; an unknown id makes First
                // throw before anything is staged.
                TopicWordType TopicWordType = DBContext.TopicWordType.First(p => p.TopicWordTypeId == m_TopicWordTypeId);
                DBContext.DeleteObject(TopicWordType);
                int result = DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteTopicWordType", className);
                throw e;
            }
        }

        /// <summary>
        /// 通过ID获取题目特征词类别
        /// </summary>
        /// <param name="m_TopicWordTypeId"></param>
        /// <returns></returns>
        public TopicWordType GetTopicWordTypeById(int m_TopicWordTypeId)
        {
            try
            {
                // First runs the query immediately and throws when no row matches, so a missing id
                // surfaces as an exception, not null.
                var TopicWordTypes = DBContext.TopicWordType.Where(m => m.TopicWordTypeId == m_TopicWordTypeId);
                TopicWordType TopicWordType = TopicWordTypes.First();
                return TopicWordType;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetTopicWordTypeById", className);
                throw e;
            }
        }

        /// <summary>
        /// 查询所有题目特征词类别
        /// </summary>
        /// <returns></returns>
        public IQueryable<TopicWordType> GetAllTopicWordType()
        {
            try
            {
                // Returns a deferred query over the whole table; it executes on enumeration,
                // outside this catch, and needs the context still alive.
                IQueryable<TopicWordType> TopicWordTypes = from m in DBContext.TopicWordType select m;
                return TopicWordTypes;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllTopicWordType", className);
                throw e;
            }
        }
    }
}
