/*
 * Performs insert, update, delete and lookup of FunctionType rows through a WriteSysEntities
 * context handed in by the caller, so every change joins that context's tracking and is committed
 * by the SaveChanges call each write method makes. Write methods return true when SaveChanges
 * writes at least one entry and false when it writes none. Update and delete first load the row by
 * FunctionTypeId with First, so an unknown id becomes an exception rather than false. Exceptions
 * raised inside each method are logged under className and the method name, then rethrown.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteSysDao.FunctionDcument
{
    public class FunctionTypeDao
    {

        /// <summary>
        /// Class label passed to WriteSysLog.PrintLog together with each method name, so a log line
        /// can be traced to this class and method.
        /// </summary>
        private const string className = "FunctionTypeDao";

        /// <summary>
        /// Context owned by the caller; rows loaded, added or deleted here stay tracked by it until
        /// its next SaveChanges.
        /// </summary>
        private WriteSysEntities DBContext;


        public FunctionTypeDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 增

        /// <summary>
        /// 插入功能题型
        /// </summary>
        /// <param name="m_ThemeType"></param>
        /// <returns></returns>
        public bool InsertFunctionType(FunctionType m_ThemeType)
        {
            try
            {
                // Only marks the entity as added; nothing reaches the database until SaveChanges
                // below.
                DBContext.AddToFunctionType(m_ThemeType);
                // SaveChanges returns how many entries it wrote, e.g. 1 for this single insert,
                // which the check below turns into true; 0 yields false.
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "InsertFunctionType", className);
                throw ex;
            }
        }


        #endregion



        #region 改

        /// <summary>
        ///  更新功能题型
        /// </summary>
        /// <param name="m_ThemeType"></param>
        /// <returns></returns>
        public bool UpdateFunctionType(FunctionType m_ThemeType)
        {
            try
            {
                // First throws when no row has this FunctionTypeId, so an unknown id goes to the
                // catch, is logged and rethrown instead of returning false.
                FunctionType tempfunType
                         = DBContext.FunctionType.First(p => p.FunctionTypeId == m_ThemeType.FunctionTypeId);

                // Only FunctionId and FunctionTypeText are copied onto the tracked row; columns
                // not set here keep their stored values.
                tempfunType.FunctionId = m_ThemeType.FunctionId;
                tempfunType.FunctionTypeText = m_ThemeType.FunctionTypeText;

                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "UpdateFunctionType", className);
                throw ex;
            }

        }
        #endregion


        #region 删
        /// <summary>
        /// 删除功能题型
        /// </summary>
        /// <param name="m_ThemeTypeId"></param>
        /// <returns></returns>
        public bool DeleteFunctionType(int m_ThemeTypeId)
        {
            try
            {
                FunctionType delFunctionType
                    = DBContext.FunctionType.First(p => p.FunctionTypeId == m_ThemeTypeId);

                // Deletion is only scheduled here; SaveChanges commits it.
                DBContext.DeleteObject(delFunctionType);
                int resultFlag=DBContext.SaveChanges();
                if (resultFlag < 1)
                    return false;
                else
                    return true;

            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "DeleteFunctionType", className);
                throw ex;
            }
           
        }
        #endregion

        #region 查

        /// <summary>
        /// 根据功能主键来获取该功能所有的题型
        /// </summary>
        /// <param name="m_themeId"></param>
        /// <returns></returns>
        public IQueryable<FunctionType> GetFunctionTypeByFunctionId(int m_themeId)
        {
            try
            {
                // Deferred query: it runs only when the caller enumerates it on this DBContext, so
                // database errors then arise in the caller, outside this catch.
                IQueryable<FunctionType> iq
                      = from m in DBContext.FunctionType
                        where m.FunctionId == m_themeId
                        select m;
                return iq;

            }
            catch (Exception ex)
            {

                WriteSysLog.PrintLog(ex.Message, "GetFunctionTypeByFunctionId", className);
                throw ex;
            }



          
        }
        #endregion
    }
}
