/*
 * Gives create, update, delete and read operations on FamousSaying rows through an Entity
 * Framework context that comes from DBContextManager or is shared by the caller. Write methods
 * change tracked entities and commit them at once with SaveChanges. They report success when at
 * least one entry was written, and they log failures under the method name before rethrowing them.
 * Reads return either one entity found by key, where a missing key throws, or deferred IQueryable
 * results. A search method narrows those results with optional substring filters on content and
 * source.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using WriteSysEntity.DB;
using WriteSysEntity.DBManager;

using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    /// <summary>
    /// Dao来处理有关字典表名言警句表的相关入库、出库操作或者对所关联视图的增删改查查操作
    /// </summary>
    public class FamousSayingDao
    {
        /// <summary>
        /// 声明类日志输出用的类名
        /// </summary>
        private const string className = "FamousSayingDao";

        /// <summary>
        /// 定义局部EDMContext对象，该对象声明了DAO所用到的业务逻辑
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// EDM构造，初始化EDMContext
        /// </summary>
        public FamousSayingDao()
		{
			try
			{
                // If this throws, the exception is discarded and DBContext is left null, so the
                // error appears on the first data method called instead.
                DBContext = DBContextManager.GetDBContext();
			}
			catch (System.Exception)
			{
			}
		}

        /// <summary>
        /// 事务中的EDM构造，初始化EDMContext
        /// </summary>
        /// <param name="mDBContext">当前事务中的EDMContext</param>
        public FamousSayingDao(WriteSysEntities mDBContext)
		{
            // With a shared context, SaveChanges here also commits changes that other DAOs left
            // pending on it, and those changes add to saveCount.
            DBContext = mDBContext;
		}

        /// <summary>
		/// 名言警句信息表插入一个新的名言警句信息对象至数据库，用于增
		/// </summary>
		/// <param name="新的名言警句信息实体对象"></param>
		/// <returns>插入成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool InsertFamousSaying(FamousSaying m_FamousSaying)
        {
            try
            {
                //为了对名言警句信息测试表进行增加，需要对实体对象EntityObject类类属性的赋值。 
                DBContext.AddToFamousSaying(m_FamousSaying);
                //通过调用EntityFramework上下文对象的SaveChanges方法，使内存中的对象修改写入到数据库，并判断返回值>0成功，否则失败。
                int saveCount = DBContext.SaveChanges();
                // Adding one row normally makes SaveChanges return 1, which gives true.
                if (saveCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "InsertFamousSaying", className);
                throw Ex;
            }
        }
        /// <summary>
		/// 名言警句信息表中对指定名言警句信息对象进行修改，用于改
		/// </summary>
		/// <param name="指定名言警句信息对象"></param>
		/// <returns>修改成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool UpdateFamousSaying(FamousSaying m_FamousSaying)
        {
            // First throws when no row has this id, so the method logs and rethrows instead of
            // returning false.
            try
            {
                //首先通过名言警句信息主键获取指定名言警句信息添加对象
                FamousSaying selectedFamousSaying = (from p in this.DBContext.FamousSaying where p.FamousSayingId == m_FamousSaying.FamousSayingId select p).First();
                //对获取到的指定名言警句信息对象进行与参数名言警句信息对象对应属性的赋值
                selectedFamousSaying.FamousContent = m_FamousSaying.FamousContent;
                // Only content and source are copied onto the loaded entity, and its other fields
                // keep their stored values.
                selectedFamousSaying.FamousSource = m_FamousSaying.FamousSource;
                //通过调用EntityFramework上下文对象的SaveChanges方法，使内存中的对象修改写入到数据库，并判断返回值>0成功，否则失败。
                int saveCount = DBContext.SaveChanges();
                if (saveCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "UpdateFamousSaying", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 名言警句信息表中对指定名言警句信息删除指定主键的名言警句信息，用于删
		/// </summary>
		/// <param name="名言警句信息主键"></param>
		/// <returns>删除成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool DeleteFamousSaying(int m_FamousSayingId)
        {
            try
            {
                //首先通过名言警句信息主键获取指定名言警句信息添加对象
                FamousSaying selectedFamousSaying = (from p in this.DBContext.FamousSaying where p.FamousSayingId == m_FamousSayingId select p).First();
                // DeleteObject marks the entity as deleted, and the actual removal happens during
                // the SaveChanges that follows.
                DBContext.DeleteObject(selectedFamousSaying);
                //通过调用EntityFramework上下文对象的SaveChanges方法，使内存中的对象修改写入到数据库，并判断返回值>0成功，否则失败。
                int saveCount = DBContext.SaveChanges();
                if (saveCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "DeleteFamousSaying", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 名言警句信息表中根据主键查询一个名言警句信息对象，用于查
		/// </summary>
		/// <param name="名言警句信息主键"></param>
		/// <returns>名言警句信息对象</returns>
        public FamousSaying GetFamousSayingById(int m_FamousSayingId)
        {
            try
            {
                //判断属性条件与查询条件，对查询名言警句信息进行逐条件合一查询
                IQueryable<FamousSaying> filteredFamousSayings;
                //根据动态筛选条件获取IQUERYABLE类型的对象
                filteredFamousSayings = from m in this.DBContext.FamousSaying where m.FamousSayingId == m_FamousSayingId select m;
                //取得查询结果的第一个名言警句信息对象
                FamousSaying selectedFamousSaying = filteredFamousSayings.First();
                // This never returns null, because First has already thrown if no row matched.
                return selectedFamousSaying;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "GetFamousSayingById", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 名言警句信息表中查询所有名言警句信息对象集合，用于查
		/// </summary>
		/// <returns>名言警句信息对象的List集合</returns>
        public IQueryable<FamousSaying> GetAllFamousSaying()
        {
            try
            {
                //取得所有的名言警句信息集合结果
                var resultFamousSayings = from m in DBContext.FamousSaying select m;
                // The query is returned without running, so enumeration, and any database error it
                // raises, happens in the caller after this catch.
                return resultFamousSayings;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "GetAllFamousSaying", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 字典相关数据库逻辑中查询字符串条件的名言警句信息对象集合，用于查
		/// </summary>
		/// <returns>名言警句信息对象的List集合</returns>
        public IQueryable<FamousSaying> GetFamousSayingByStringCondition(string modelContent, string modelSource)
        {
            try
            {
                // The query starts as all rows, and each non-empty argument adds one Where clause,
                // combined as AND, before anything is sent to the database.
                IQueryable<FamousSaying> filteredFamousSayingsByStringCondition = null;
                //首先进行集合的初始化，用于构造视图的查询
                filteredFamousSayingsByStringCondition = from m in this.DBContext.FamousSaying select m;
                //判断查询条件是否为空串，不为空则组成准确条件
                if (modelContent != string.Empty)
                {
                    // Only an exact empty string skips a filter, so a null argument is not equal
                    // to string.Empty and still gets a Contains filter.
                    filteredFamousSayingsByStringCondition = filteredFamousSayingsByStringCondition.Where(myResult => myResult.FamousContent.Contains(modelContent));
                }
                if (modelSource != string.Empty)
                {
                    // With modelContent "" and modelSource "Analects", only this filter applies
                    // and rows of any content whose source contains "Analects" are returned, while
                    // two empty strings return every row.
                    filteredFamousSayingsByStringCondition = filteredFamousSayingsByStringCondition.Where(myResult => myResult.FamousSource.Contains(modelSource));
                }
                // The composed query is returned without running, so this catch only covers
                // building it.
                return filteredFamousSayingsByStringCondition;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "GetAllFamousSaying", className);
                throw Ex;
            }
        }
    }
}
