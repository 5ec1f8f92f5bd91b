/*
 * Wraps an Entity Framework context to create, update, delete and read ClauseSentWord rows. Each
 * instance either gets its context from DBContextManager or shares one passed in by a caller.
 * Every write method changes a tracked entity, calls SaveChanges on that context at once, and
 * turns the count of saved rows into a bool. Lookups by key use First, so a missing id raises an
 * exception instead of returning null. The list queries return deferred IQueryable results that
 * run only when the caller enumerates them, so the context must still be alive at that point.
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
    /// Dao来处理有关句子词汇表的相关入库、出库操作或者对所关联视图的增删改查查操作
    /// </summary>
    public class ClauseSentWordDao
    {
        /// <summary>
        /// 声明类日志输出用的类名
        /// </summary>
        private const string className = "ClauseSentWordDao";

        /// <summary>
        /// 定义局部EDMContext对象，该对象声明了DAO所用到的业务逻辑
        /// </summary>
        private WriteSysEntities DBContext;

        /// <summary>
        /// EDM构造，初始化EDMContext
        /// </summary>
        public ClauseSentWordDao()
		{
			// If GetDBContext throws, the exception is discarded and DBContext stays null, so the
			// failure shows up on the first data method called on this instance rather than here.
			try
			{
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
        public ClauseSentWordDao(WriteSysEntities mDBContext)
		{
            // Sharing the caller's context means SaveChanges in any method here also writes
            // changes left pending on that context by other DAOs, and those changes count toward
            // saveCount.
            DBContext = mDBContext;
		}

        /// <summary>
		/// 句子词汇信息表插入一个新的句子词汇信息对象至数据库，用于增
		/// </summary>
		/// <param name="新的句子词汇信息实体对象"></param>
		/// <returns>插入成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool InsertClauseSentWord(ClauseSentWord m_ClauseSentWord)
        {
            // This catch writes no log entry, and the caller receives the inner exception of what
            // was caught, not the caught exception itself.
            try
            {
                //为了对句子词汇信息表进行增加，需要对实体对象EntityObject类类属性的赋值。 
                DBContext.AddToClauseSentWord(m_ClauseSentWord);
                //通过调用EntityFramework上下文对象的SaveChanges方法，使内存中的对象修改写入到数据库，并判断返回值>0成功，否则失败。
                int saveCount = DBContext.SaveChanges();
                // SaveChanges returns how many entries it wrote, so adding a single row gives 1
                // and returns true.
                if (saveCount >= 1)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                throw Ex.InnerException;
            }
        }
        /// <summary>
		/// 句子词汇信息表中对指定句子词汇信息对象进行修改，用于改
		/// </summary>
		/// <param name="指定句子词汇信息对象"></param>
		/// <returns>修改成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool UpdateClauseSentWord(ClauseSentWord m_ClauseSentWord)
        {
            // First throws InvalidOperationException when no row has the given id, so an unknown
            // key ends in the catch, where it is logged and rethrown, and never produces a false
            // return.
            try
            {
                //首先通过句子词汇信息主键获取指定句子词汇信息对象
                ClauseSentWord selectedClauseSentWord = (from p in this.DBContext.ClauseSentWord where p.ClauseSentWordId == m_ClauseSentWord.ClauseSentWordId select p).First();
                //对获取到的指定句子词汇信息对象进行与参数句子词汇信息对象对应属性的赋值
                selectedClauseSentWord.ClauseSentWordText = m_ClauseSentWord.ClauseSentWordText;
                // Only the text and ClauseTypeId are copied onto the tracked row, and any other
                // property of the argument is ignored.
                selectedClauseSentWord.ClauseTypeId = m_ClauseSentWord.ClauseTypeId;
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
                WriteSysLog.PrintLog(Ex.Message, "UpdateClauseSentWord", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 句子词汇信息表中删除指定主键的句子词汇信息，用于删
		/// </summary>
		/// <param name="句子词汇信息主键"></param>
		/// <returns>删除成功或失败信息，true成功，false失败,抛出异常</returns>
        public bool DeleteClauseSentWord(int m_ClauseSentWordId)
        {
            try
            {
                //首先通过句子词汇信息主键获取指定句子词汇信息对象
                ClauseSentWord selectedClauseSentWord = (from p in this.DBContext.ClauseSentWord where p.ClauseSentWordId == m_ClauseSentWordId select p).First();
                // DeleteObject only marks the tracked entity as deleted, and the row is removed
                // when SaveChanges runs next.
                DBContext.DeleteObject(selectedClauseSentWord);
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
                WriteSysLog.PrintLog(Ex.Message, "DeleteClauseSentWord", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 句子词汇信息表中根据主键查询一个句子词汇信息对象，用于查
		/// </summary>
		/// <param name="句子词汇信息主键"></param>
		/// <returns>句子词汇信息对象</returns>
        public ClauseSentWord GetClauseSentWordById(int m_ClauseSentWordId)
        {
            try
            {
                //根据主键条件对句子词汇信息进行查询
                IQueryable<ClauseSentWord> filteredClauseSentWords;
                //根据筛选条件获取IQUERYABLE类型的对象
                filteredClauseSentWords = from m in this.DBContext.ClauseSentWord where m.ClauseSentWordId == m_ClauseSentWordId select m;
                //取得查询结果的第一个句子词汇信息对象
                ClauseSentWord selectedClauseSentWord = filteredClauseSentWords.First();
                // Because First throws when nothing matches, this never returns null, so a caller
                // that needs an existence check must catch the exception.
                return selectedClauseSentWord;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "GetClauseSentWordById", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 句子词汇信息表中查询所有句子词汇信息对象集合，用于查
		/// </summary>
		/// <returns>句子词汇信息对象的List集合</returns>
        public IQueryable<ClauseSentWord> GetAllClauseSentWord()
        {
            try
            {
                //取得所有的句子词汇信息集合结果
                var resultClauseSentWords = from m in DBContext.ClauseSentWord select m;
                // The query has not run yet, so this try block only guards building it, and
                // database errors appear later when the caller enumerates the result, outside this
                // catch.
                return resultClauseSentWords;
            }
            catch (Exception Ex)
            {
                //（对于Dao中出现的异常统一以抛异常的方式来通知上层service，再由service处理回滚，具体由你所定义的系统而定）
                WriteSysLog.PrintLog(Ex.Message, "GetAllClauseSentWord", className);
                throw Ex;
            }
        }

        /// <summary>
		/// 句子词汇信息表查询关键字的句子词汇信息对象集合，用于查
        /// 用于查找包含某个关键字的句子词汇信息
		/// </summary>
		/// <returns>句子词汇信息对象的List集合</returns>
        public IQueryable<ClauseSentWord> GetClauseSentWordByWord(string wordKey)
        {
            try
            {
                //取得包含关键字的句子词汇信息集合结果
                var resultClauseSentWords = from m in DBContext.ClauseSentWord where m.ClauseSentWordText.Contains(wordKey) select m;
                // LINQ to Entities turns Contains into a substring match, so a wordKey of "rain"
                // returns a row whose text is "the rain falls" as well as a row that is exactly
                // "rain".
                return resultClauseSentWords;
            }
            catch (Exception Ex)
            {
                WriteSysLog.PrintLog(Ex.Message, "GetClauseSentWordByWord", className);
                throw Ex;
            }
        }

        /// <summary>
        /// 句子词汇信息表查询关键字和词汇等级的句子词汇信息对象集合，用于查
        /// 用于查找某词汇等级的并且包含某个关键字的句子词汇信息
        /// </summary>
        /// <returns>句子词汇信息对象的List集合</returns>
        public IQueryable<ClauseSentWord> GetClauseSentWordByWordAndLevel(string keyWord, int wordLevelId)
        {
            try
            {
                //取得包含关键字且属于指定词汇等级的句子词汇信息集合结果
                var resultClauseSentWords = from m in DBContext.ClauseSentWord where m.ClauseSentWordText.Contains(keyWord) && m.ClauseTypeId == wordLevelId select m;
                // Both conditions must hold, and wordLevelId is compared with ClauseTypeId, so
                // with "rain" and 2 a row containing "rain" with ClauseTypeId 3 is left out.
                return resultClauseSentWords;
            }
            catch (Exception Ex)
            {
                WriteSysLog.PrintLog(Ex.Message, "GetClauseSentWordByWordAndLevel", className);
                throw Ex;
            }
        }
    }

}
