/*
 * Maintains WordTypes rows: it inserts them, commits pending edits, deletes by WordTypeId, looks
 * up one row by id and queries all rows. The context comes either from
 * DBContextManager.GetDBContext or from the caller. Each write commits with SaveChanges and
 * returns true only when at least one entry was written. Single-row lookups and deletes use First,
 * so an id that matches nothing raises an exception, which is logged under className and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;
using WriteSysEntity.DBManager;

namespace WriteSysDao.SourceExtendWordDao
{
    public class WordTypesDao
    {
        private const string className = "WordTypesDao";

        private WriteSysEntities DBContext;
        /// <summary>
        /// Gets its context from DBContextManager instead of from the caller.
        /// </summary>
        public WordTypesDao()
        {
            try
            {
                this.DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (System.Exception ex)
            {
            }
        }


        /// <summary>
        /// Uses the caller's context, so edits the caller made on entities loaded from it are what
        /// UpdateWordTypes commits.
        /// </summary>
        public WordTypesDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 增

        /// <summary>
        /// 插入一个语法类型
        /// </summary>
        /// <param name="m_WordTypes"></param>
        /// <returns></returns>
        public bool InsertWordTypes(WordTypes m_WordTypes)
        {
            try
            {
                // Queues the row as added; SaveChanges writes it and its count decides true or
                // false.
                DBContext.AddToWordTypes(m_WordTypes);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordTypes", className);
                throw ex;
            }
        }
        #endregion


        #region 改

        /// <summary>
        /// 更新语法类型
        /// </summary>
        /// <param name="m_WordTypes"></param>
        /// <returns></returns>
        public bool UpdateWordTypes(WordTypes m_WordTypes)
        {
            try
            {
                // Commits whatever the context already tracks: the WordTypes being edited must
                // have been loaded from and changed on this same DBContext beforehand. With no
                // pending changes, SaveChanges writes 0 entries and false is returned.
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "UpdateWordTypes", className);
                throw ex;
            }
        }
        #endregion

        #region 删

        /// <summary>
        /// 删除语法类型
        /// </summary>
        /// <param name="m_WordTypesId"></param>
        /// <returns></returns>
        public bool DeleteWordTypes(int m_WordTypesId)
        {
            try
            {
                // First throws when no row has this WordTypeId, so the delete fails through the
                // catch instead of returning false.
                WordTypes m_WT = DBContext.WordTypes.First(p => p.WordTypeId == m_WordTypesId);
                DBContext.DeleteObject(m_WT);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordTypes", className);
                throw ex;
            }
         
        }
        #endregion

        #region 查

        /// <summary>
        /// 根据词性类型的主键来查询词性类型
        /// </summary>
        /// <param name="m_WordTypesId"></param>
        /// <returns></returns>
        public WordTypes GetWordTypesById(int m_WordTypesId)
        {
            try
            {

                // First below runs the query at once and throws when the id matches nothing, so
                // callers get an exception rather than null.
                IQueryable<WordTypes> iq = from m in DBContext.WordTypes
                                           where m.WordTypeId == m_WordTypesId
                                           select m;

                return iq.First();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordTypesById", className);
                throw ex;
            }
          
        }

        /// <summary>
        /// 获取所有的词性
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordTypes> GetAllWordTypes()
        {
            try
            {
                // Deferred, unfiltered query; it runs only when the caller enumerates it, after
                // this catch has been left.
                IQueryable<WordTypes> iq = from m in DBContext.WordTypes
                                           select m;
                return iq;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordTypes", className);
                throw ex;
            }
           
        }
        #endregion
    }
}
