/*
 * Creates, changes, removes and looks up Exends rows through an Entity Framework object context
 * kept in one field, obtained from DBContextManager or handed in. Writes stage their change and
 * convert the SaveChanges count to a bool. Lookups by id load one entity at once, while the
 * filtered lookups return deferred queries. Failures are logged with a method label and the class
 * name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.SourceExtendWordDao
{
    public class ExendsDao
    {
        private const string className = "ExendsDao";
        private WriteSysEntities DBContext = null;
        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public ExendsDao()
        {
            try
            {
                // An exception here is discarded, leaving DBContext null; each method below then
                // fails on first use, and logs and rethrows that failure.
                DBContext=DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mDBContext">实体类数据表对象</param>
        public ExendsDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region 插入Exends表对象

        /// <summary>
        /// 插入1个Exends表对象
        /// </summary>
        /// <param name="m_Exends">要插入的Exends对象</param>
        /// <returns>值为true,表示插入成功；值为false,表示插入失败</returns>
        public bool InsertExends(Exends m_Exends)
        {
            try
            {
                // Staged only; the row is written by SaveChanges, and its count includes any other
                // change pending on this context.
                DBContext.AddToExends(m_Exends);
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "InsertExends", className);
                throw e;
            }
        }
        #endregion
     
        #region 更新Exends表对象
        /// <summary>
        /// 更新1个Exends表对象
        /// </summary>
        /// <param name="m_Exends">要更新的Exends对象</param>
        /// <returns>值为true,表示更新成功；值为false,表示更新失败</returns>
        public bool UpdateExends(Exends m_Exends)
        {
            try
            {
                // The row is found by ExendId, and First throws when none exists, so a missing id
                // surfaces as an exception, not as false.
                Exends mExends = DBContext.Exends.First(p => p.ExendId == m_Exends.ExendId);
                // Only these four properties are copied; the tracked entity's WordDicId and
                // ExendId keep their stored values.
                mExends.ExendSrc = m_Exends.ExendSrc;
                mExends.ExendMeaning = m_Exends.ExendMeaning;
                mExends.WordTypeId = m_Exends.WordTypeId;
                mExends.Mem= m_Exends.Mem;

                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "UpdateExends", className);
                throw e;
            }
        }  
        #endregion
     
        #region 删除Exends表对象

        /// <summary>
        /// 根据ExendsId删除1个Exends表对象
        /// </summary>
        /// <param name="m_ExendsId">要删除记录的ExendsId</param>
        /// <returns>值为true,表示删除成功；值为false,表示删除失败</returns>
        public bool DeleteExends(int m_ExendsId)
        {
            try
            {
                // The entity must be loaded and tracked before DeleteObject can mark it; an
                // unknown id throws from First.
                Exends mExends = DBContext.Exends.First(p => p.ExendId == m_ExendsId);
                DBContext.DeleteObject(mExends);
                int n = DBContext.SaveChanges();
                if (n < 1) return false; else return true;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "DeleteExends", className);
                throw e;
            }
        }
        #endregion
        
        #region 根据ExendsId查找衍生词表对象
        /// <summary>
        /// 根据ExendsId检索1个衍生词表对象
        /// </summary>
        /// <param name="m_ExendsId">用于检索的key</param>
        /// <returns> 值为“返回结果”,表示查询获得的Exends表对象</returns>
        public Exends GetExendsById(int m_ExendsId)
        {
            try
            {
                IQueryable<Exends> viocObj = DBContext.Exends.Where(m => m.ExendId == m_ExendsId);
                // First runs the query now and throws InvalidOperationException if no row has this
                // id; that error is logged and rethrown.
                return viocObj.First();
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExendsById", className);
                throw e;
            }
        }
        #endregion
        #region  通过词库Id查找 衍生词 表对象
        /// <summary>
        /// 根据词库Id查找所需的衍生词
        /// </summary>
        /// <param name="wordDicId">词库Id</param>
        /// <returns>查询获得的衍生词</returns>
        public IQueryable<Exends> GetExendsByWordDicId(int wordDicId)
        {
            try
            {
                // Deferred: the filter runs when the caller enumerates the result, outside this
                // try block, so database errors then are not logged here, and the context must
                // still be usable.
                IQueryable<Exends> viocObj = DBContext.Exends.Where(m => m.WordDicId == wordDicId);
                return viocObj;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetExendsByWordDicId", className);
                throw e;
            }
        }
        #endregion
        #region 通过词库Id和词性Id查找所有的衍生词
        /// <summary>
        /// 以词库和词性为条件
        /// </summary>
        ///<param name="wordDicId">词库Id</param>
        /// <param name="categoryId">词性Id</param>
        /// <returns>查询获得的衍生词</returns>
        public IQueryable<Exends> GetAllExendsByLevelId(int wordDicId, int categoryId)
        {
            try
            {
                // Both conditions must hold: categoryId is compared with WordTypeId and wordDicId
                // with WordDicId. The query is deferred like the one above.
                IQueryable<Exends> viocObj = DBContext.Exends.Where(m => m.WordTypeId == categoryId && m.WordDicId==wordDicId);
                return viocObj;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetVocabularyByWordAndCategory", className);
                throw e;
            }
        }
        #endregion
    }
}
