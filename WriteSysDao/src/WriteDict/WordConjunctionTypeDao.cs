/*
 * Provides create, read, update, delete and keyword search for WordConjunctionType rows through
 * one WriteSysEntities context held in a field. Writes stage a change on that context and call
 * SaveChanges, returning true when at least one object was written. Lookups by id use First, so an
 * unknown id raises an exception. Every failure is logged with a method label and the class tag
 * and then rethrown. The two query methods hand back unexecuted IQueryable objects tied to the
 * same context.
 */
using System;
using System.Linq;
using System.Data.Objects;

using WriteSysUtil;
using WriteSysEntity.DBManager;
using WriteSysEntity.DB;
using System.Linq.Expressions;

namespace WriteSysDao.WriteDict
{
    public class WordConjunctionTypeDao
    {
        /// <summary>
        /// Tag passed to WriteSysLog.PrintLog so that log entries show which DAO raised the error.
        /// </summary>
        private const string className = "WordConjunctionTypeDao";
        private WriteSysEntities DBContext;

        /// <summary>
        /// Takes the context from DBContextManager, and any exception raised there is swallowed,
        /// which leaves DBContext unset.
        /// </summary>
        public WordConjunctionTypeDao()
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
        /// Lets a caller share one context across several DAOs, so a SaveChanges from any of them
        /// writes every change pending on that context.
        /// </summary>
        public WordConjunctionTypeDao(WriteSysEntities mDBContext)
        {
            this.DBContext = mDBContext;
        }

        /// <summary>
        /// 增加单词复合分类
        /// </summary>
        public bool InsertWordConjunctionType(WordConjunctionType m_WordConjunctionType)
        {
            try
            {
                this.DBContext.AddToWordConjunctionType(m_WordConjunctionType);
                // SaveChanges returns the number of objects written, and a count of 0 maps to
                // false.
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordConjunctionType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 修改单词复合分类
        /// </summary>
        public bool UpdateWordConjunctionType(WordConjunctionType m_WordConjunctionType)
        {
            try
            {
                // First throws InvalidOperationException when no row has this id, and the catch
                // below handles it. Only ConjunctionTypeName is copied, so other values on the
                // passed object are ignored.
                WordConjunctionType query = this.DBContext.WordConjunctionType.First(p => p.ConjunctionTypeId == m_WordConjunctionType.ConjunctionTypeId);
                query.ConjunctionTypeName = m_WordConjunctionType.ConjunctionTypeName;
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordConjunctionType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据标识删除单词复合分类
        /// </summary>
        public bool DeleteWordConjunctionType(int m_WordConjunctionTypeId)
        {
            try
            {
                WordConjunctionType query = this.DBContext.WordConjunctionType.First(p => p.ConjunctionTypeId == m_WordConjunctionTypeId);
                // DeleteObject only marks the entity for deletion, and the row is removed when
                // SaveChanges runs.
                this.DBContext.DeleteObject(query);
                int result = this.DBContext.SaveChanges();
                if (result >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordConjunctionType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据ID得到复合分类
        /// </summary>
        public WordConjunctionType GetWordConjunctionTypeById(int m_WordConjunctionTypeId)
        {
            try
            {
                var query = from m in this.DBContext.WordConjunctionType
                            where m.ConjunctionTypeId == m_WordConjunctionTypeId
                            select m;
                // First, unlike FirstOrDefault, throws on an unknown id instead of returning null.
                return query.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordConjunctionTypeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 得到所有的复合分类
        /// </summary>
        public IQueryable<WordConjunctionType> GetAllWordConjunctionType()
        {
            try
            {
                var query = from m in this.DBContext.WordConjunctionType
                            select m;
                // The query is not run here. It executes when the caller enumerates it, outside
                // this try block, so database errors raised at that point are not logged by this
                // method.
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordConjunctionType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 获取搜索结果
        /// </summary>
        public IQueryable<WordConjunctionType> GetAllWordconjunctionTypeByWord(string KeyWord)
        {
            try
            {
                var query = from m in this.DBContext.WordConjunctionType
                            where m.ConjunctionTypeName.Contains(KeyWord)
                            select m;
                return query;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordconjunctionTypeByWord", className);
                throw ex;
            }
        }
    }
}
