/*
 * Provides create, update, delete and query access to the ProverbType entity set through an Entity
 * Framework object context held in a field. Writes stage the change on that context and call
 * SaveChanges straight away, returning true only when at least one object was written. Single-row
 * reads use First, and list reads return IQueryable objects that the caller executes later.
 * GetAllProverbTypeByWord chooses between the full set and a name filter depending on the keyword.
 * Exceptions are logged with the method name and rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDict
{
    public class ProverbTypeDao
    {
        const string className = "ProverbTypeDao";

        /// <summary>
        /// Every method works through this context. Entities loaded by one call stay tracked, which
        /// is what lets the update and delete methods persist changes made to loaded objects.
        /// </summary>
        WriteSysEntity.DB.WriteSysEntities DBContext;

        public ProverbTypeDao()
        { 
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            { 
            
            }
        }

        /// <summary>
        /// Accepts a context from the caller so this DAO can share tracked entities and a single
        /// SaveChanges with other DAOs.
        /// </summary>
        public ProverbTypeDao(WriteSysEntity.DB.WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region ProverbTypeDao 增删改查


        public bool InsertProverbType(ProverbType m_ProverbType)
        {
            try
            {
                // The entity is only staged here; the insert happens when SaveChanges runs.
                DBContext.AddToProverbType(m_ProverbType);
                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertProverbType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 更新谚语类型
        /// </summary>
        /// <param name="m_ProverbType"></param>
        /// <returns></returns>
        public bool UpdateProverbType(ProverbType m_ProverbType)
        {
            try
            {
                // The row is fetched by ProverbTypeId and edited in place, and SaveChanges writes
                // that tracked change. A missing id makes First throw, which is logged and
                // rethrown.
                ProverbType updateProverbType = DBContext.ProverbType.First(p => p.ProverbTypeId == m_ProverbType.ProverbTypeId);
                // Only ProverbTypeName is carried over from the argument. Saving an unchanged name
                // writes nothing, so the result is 0 and the method returns false.
                updateProverbType.ProverbTypeName = m_ProverbType.ProverbTypeName;
                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateProverbType", className);
                throw ex;
            }

        }

        /// <summary>
        /// 删除谚语类型
        /// </summary>
        /// <param name="m_ProverbTypeId"></param>
        /// <returns></returns>
        public bool DeleteProverbType(int m_ProverbTypeId)
        {
            try
            {
                // Loading the entity first gives DeleteObject a tracked object to mark as deleted;
                // no row is touched if First throws.
                ProverbType deleteProverbType = DBContext.ProverbType.First(p => p.ProverbTypeId == m_ProverbTypeId);
                DBContext.DeleteObject(deleteProverbType);
                int result = DBContext.SaveChanges();
                if (result > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteProverbType", className);
                throw ex;
            }
        }


        /// <summary>
        /// 根据谚语类型ID查询谚语类型
        /// </summary>
        /// <param name="m_ProverbTypeId"></param>
        /// <returns></returns>
        public ProverbType GetProverbTypeById(int m_ProverbTypeId)
        {
            try
            {

                IQueryable<ProverbType> dbProverbType = from m in DBContext.ProverbType
                                                where m.ProverbTypeId == m_ProverbTypeId
                                                select m;


                // The id filter is part of the query, so this returns the first match or throws
                // when the id is absent, never null.
                ProverbType result = dbProverbType.First();

                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetProverbTypeById", className);
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有谚语类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<ProverbType> GetAllProverbType()
        {
            try
            {
                // Deferred: nothing is read until the caller enumerates the result.
                IQueryable<ProverbType> result = from m in DBContext.ProverbType
                                            select m;
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProverbType", className);
                throw ex;
            }
        }

        /// <summary>
        /// 根据关键词查询谚语类型
        /// </summary>
        /// <returns></returns>
        public IQueryable<ProverbType> GetAllProverbTypeByWord(string KeyWord)
        {
            try
            {
                // Starts with the unfiltered set, which is what a null or empty KeyWord returns.
                IQueryable<ProverbType> result = from m in DBContext.ProverbType
                                                 select m;

               
                // Both an empty string and null count as no keyword, so "" or null yields every
                // ProverbType. A value of "a" yields only those whose ProverbTypeName contains
                // "a". A string of spaces is not empty, so it filters on spaces.
                if (KeyWord != string.Empty && KeyWord != null)
                {
                    // This replaces the query above rather than adding a condition to it; both are
                    // built from DBContext.ProverbType and neither has run yet.
                    result = from m in DBContext.ProverbType
                                                 where m.ProverbTypeName.Contains(KeyWord)
                                                 select m;
                }


              

                // Whichever query was chosen is returned unexecuted and runs when the caller
                // enumerates it.
                return result;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllProverbTypeByWord", className);
                throw ex;
            }
        }
        #endregion

    }
}
