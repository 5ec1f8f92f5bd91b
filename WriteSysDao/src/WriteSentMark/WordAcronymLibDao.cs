/*
 * Adds, saves, deletes and reads WordAcronymLib rows through an Entity Framework object context
 * kept in DBContext, taken from DBContextManager or supplied by the caller. The write methods end
 * in SaveChanges and return true only when at least one entry was written. Lookups by
 * WordAcronymId use First, so an unknown id raises an exception, and GetAllWordAcronymLib hands
 * back a query that runs later. Exceptions inside the data methods are written with
 * WriteSysLog.PrintLog and thrown again.
 */
using System;
using System.Data.Objects;
using System.Linq;
using WriteSysEntity.DB;
using System.Data.Objects.SqlClient;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteSentMark
{
    public class WordAcronymLibDao
    {
        const string className = "WordAcronymLibDao";

        private WriteSysEntities DBContext;
        public WordAcronymLibDao()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Accepting an existing context allows this DAO to save entities that were loaded or
        /// changed through that same context by other code.
        /// </summary>
        public WordAcronymLibDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 插入WordAcronymLib对象
        /// </summary>
        /// <param name="m_WordAcronymLib"></param>
        /// <returns></returns>
        public bool InsertWordAcronymLib(WordAcronymLib m_WordAcronymLib)
        {
            try
            {
                // AddToWordAcronymLib only marks the object for insertion; nothing reaches the
                // database until SaveChanges on the next line.
                this.DBContext.AddToWordAcronymLib(m_WordAcronymLib);
                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertWordAcronymLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新WordAcronymLib对象
        /// </summary>
        /// <param name="m_WordAcronymLib"></param>
        /// <returns></returns>
        public bool UpdateWordAcronymLib(WordAcronymLib m_WordAcronymLib)
        {
            try
            {
                // This saves whatever changes DBContext is already tracking, so the entity must
                // have been loaded through this same context and modified before the call; with no
                // pending changes the count is 0 and the method returns false.
                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateWordAcronymLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据WordAcronymLibid删除WordAcronymLib对象
        /// </summary>
        /// <param name="m_WordAcronymLibId"></param>
        /// <returns></returns>
        public bool DeleteWordAcronymLib(int m_WordAcronymLibId)
        {
            try
            {
                // WordAcronymId is the key compared here; First throws when no row has it, and the
                // loaded entity is what DeleteObject needs.
                var c_WordAcronymLib = (from p in this.DBContext.WordAcronymLib
                                        where p.WordAcronymId == m_WordAcronymLibId
                                        select p).First();
                this.DBContext.DeleteObject(c_WordAcronymLib);
                int result = this.DBContext.SaveChanges();
                if (result < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteWordAcronymLib", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据WordAcronymLibId获得WordAcronymLib对象
        /// </summary>
        /// <param name="m_WordAcronymLibId"></param>
        /// <returns></returns>
        public WordAcronymLib GetWordAcronymLibById(int m_WordAcronymLibId)
        {
            WordAcronymLib m_WordAcronymLib;
            try
            {
                IQueryable<WordAcronymLib> p = from m in this.DBContext.WordAcronymLib
                                               where m.WordAcronymId == m_WordAcronymLibId
                                               select m;
                // First executes the query and throws InvalidOperationException when nothing
                // matches, so this method never returns null.
                m_WordAcronymLib = p.First();

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetWordAcronymLibById", className);
                throw ex;
            }
            return m_WordAcronymLib;

        }

        /// <summary>
        /// 查询所有WordAcronymLib对象
        /// </summary>
        /// <returns></returns>
        public IQueryable<WordAcronymLib> GetAllWordAcronymLib()
        {
            try
            {
                // Building the query does not touch the database, so errors appear only when the
                // caller enumerates the result, outside this catch.
                IQueryable<WordAcronymLib> result = from m in DBContext.WordAcronymLib
                                                    select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllWordAcronymLib", className);
                throw ex;
            }
        }


    }
}
