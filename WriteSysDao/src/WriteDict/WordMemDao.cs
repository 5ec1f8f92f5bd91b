/*
 * Reads and writes WordMem rows, each pairing a SysUserID with a WordDictID, through one
 * WriteSysEntities context held for the object's life. Insert, update and delete change tracked
 * entities and call SaveChanges, returning whether at least one object was written. The collection
 * queries return deferred IQueryable sequences that run only when the caller enumerates them, so
 * that context must still be usable then. Each data method logs a caught exception with its own
 * name and the class name, then rethrows it.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
namespace WriteSysDao.WriteDict
{
    public class WordMemDao
    {
        /// <summary>
        /// 所操作的类型
        /// </summary>
        private const string className = "WordMemDao";
        /// <summary>
        /// 数据上下文
        /// </summary>
        private WriteSysEntities DBContext;
        /// <summary>
        /// 构造方法
        /// </summary>
        public WordMemDao()
        {
            // Any exception from DBContextManager.GetDBContext is caught and not rethrown, so
            // construction succeeds with DBContext left null; the first data method then fails
            // inside its own try, and that error is logged and rethrown.
            try
            {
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
        public WordMemDao(WriteSysEntities mDBContext)
        {
            // The given context is stored as is; when several DAOs share it, SaveChanges in any of
            // them writes every change pending in that context.
            DBContext = mDBContext;
        }
        #region 增删改操作
        /// <summary>
        /// 插入一个对象
        /// </summary>
        /// <param name="m_WordMem">所插入的对象</param>
        /// <returns>是否操作成功</returns>
        public Boolean InsertWordMem(WordMem m_WordMem)
        {
            try
            {
                // AddToWordMem only queues the entity as added; nothing reaches the database until
                // SaveChanges.
                DBContext.AddToWordMem(m_WordMem);
                int i = DBContext.SaveChanges();
                // SaveChanges returns how many objects were written, which may include other
                // changes queued on the same context; fewer than one is reported as false.
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordMem", className);
                // Only the message is logged; the exception is rethrown so the caller still sees
                // the failure.
                throw ex;
            }
        }
        /// <summary>
        /// 更新一个对象
        /// </summary>
        /// <param name="m_WordMem">所要更新的对象</param>
        /// <returns>是否操作成功</returns>
        public Boolean UpdateWordMem(WordMem m_WordMem)
        {
            try
            {
                // First throws InvalidOperationException when no row has this WordMemID, which the
                // catch logs and rethrows; the loaded entity is tracked, so the assignments below
                // are what SaveChanges persists.
                var modifyWordMem = DBContext.WordMem.First(p => p.WordMemID == m_WordMem.WordMemID);
                // Only SysUserID and WordDictID are copied; any other values on the argument are
                // ignored.
                modifyWordMem.SysUserID = m_WordMem.SysUserID;
                modifyWordMem.WordDictID = m_WordMem.WordDictID;
                int i = DBContext.SaveChanges();
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordMem", className);
                throw ex;
            }
        }
        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="m_WordMemId">所要删除的实体ID</param>
        /// <returns>是否操作成功</returns>
        public Boolean DeleteWordMem(int m_WordMemId)
        {
            try
            {
                // DeleteObject needs an entity tracked by this context, so the row is loaded by
                // key first; an unknown id throws from First.
                var deleteWordMem = DBContext.WordMem.First(p => p.WordMemID == m_WordMemId);
                DBContext.DeleteObject(deleteWordMem);
                int i = DBContext.SaveChanges();
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordMem", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据条件删除一个实体
        /// </summary>
        /// <param name="sysUserId">系统用户ID</param>
        /// <param name="wordDictId">单词库ID</param>
        /// <returns>True/False</returns>
        public Boolean DeleteWordMemByCondition(int sysUserId,int wordDictId)
        {
            try
            {
                // If several rows share this user and dictionary pair, only the first one found is
                // deleted; no match throws.
                var deleteWordMem = DBContext.WordMem.First(p => p.SysUserID == sysUserId && p.WordDictID==wordDictId);
                DBContext.DeleteObject(deleteWordMem);
                int i = DBContext.SaveChanges();
                if (i < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordMemByCondition", className);
                throw ex;
            }
        }
        #endregion
        #region 查询操作
        /// <summary>
        /// 查询WordMem对象
        /// </summary>
        /// <param name="m_WordMemId">WordMem的ID</param>
        /// <returns>查询到的对象</returns>
        public WordMem GetWordMemById(int m_WordMemId)
        {
            try
            {
                var findWordMem = DBContext.WordMem.Where(m => m.WordMemID == m_WordMemId);
                // First runs the query and throws when the id is absent, so a missing row never
                // comes back as null.
                WordMem getWordMem = findWordMem.First();
                return getWordMem;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordMemById", className);
                throw ex;
            }
        }
        /// <summary>
        /// 获取所有WordMem对象
        /// </summary>
        /// <returns>获取所有WordMem对象</returns>
        public IQueryable<WordMem> GetAllWordMem()
        {
            try
            {
                // Select(m => m) yields the whole set as a deferred query; it runs when the caller
                // enumerates it, so database errors then occur outside this try and are not logged
                // here.
                IQueryable<WordMem> getWordContent = DBContext.WordMem.Select(m => m);
                return getWordContent;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordMem", className);
                throw ex;
            }
        }
        /// <summary>
        /// 随机获取字词库
        /// </summary>
        /// <param name="count">需要的单词数量</param>
        /// <returns>字词库集合</returns>
        public IQueryable<WordMem> GetRandomDict(int count)
        {
            try
            {
                // Ordering by a new Guid per row shuffles the rows, and Take keeps at most count
                // of them: 0 gives an empty sequence, and a count above the row total gives every
                // row.
                IQueryable<WordMem> dictSet = DBContext.WordMem.OrderBy(m => Guid.NewGuid()).Take(count);
                return dictSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRandomDict", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据系统用户ID获取WordMem对象
        /// </summary>
        /// <param name="sysUserId">系统用户ID</param>
        /// <returns>查询到的记忆库中的实体集合</returns>
        public IQueryable<WordMem> GetWordMemByUser(int sysUserId)
        {
            try
            {
                // An unknown user yields an empty sequence, not an exception.
                IQueryable<WordMem> getWordContent = DBContext.WordMem.Where(m => m.SysUserID == sysUserId);
                return getWordContent;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordMemByUser", className);
                throw ex;
            }
        }
        /// <summary>
        /// 随机获取记忆库
        /// </summary>
        /// <param name="count">需要的单词数量</param>
        /// <param name="sysUserId">系统用户ID</param>
        /// <returns>记忆库集合</returns>
        public IQueryable<WordMem> GetRandomWordMem(int count,int sysUserId)
        {
            try
            {
                // Filtering by user comes before the shuffle, so the random pick is drawn only
                // from that user's rows.
                IQueryable<WordMem> dictSet = DBContext.WordMem.Where(m=>m.SysUserID==sysUserId).OrderBy(m => Guid.NewGuid()).Take(count);
                return dictSet;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetRandomWordMem", className);
                throw ex;
            }
        }
        /// <summary>
        /// 根据条件查询WordMem对象
        /// </summary>
        /// <param name="sysUserId">WordMem的系统用户ID</param>
        /// <param name="wordDictId">WordMem的单词库ID</param>
        /// <returns>查询到的对象</returns>
        public IQueryable<WordMem> GetWordMemByCondition(int sysUserId, int wordDictId)
        {
            try
            {
                // Returns every row for the pair, whereas DeleteWordMemByCondition removes only
                // the first match.
                IQueryable<WordMem> getWordMem = DBContext.WordMem.Where(m => m.SysUserID == sysUserId && m.WordDictID == wordDictId);
                return getWordMem;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordMemByCondition", className);
                throw ex;
            }
        }
        #endregion
    }
}
