/*
 * Reads Vague rows from an Entity Framework context, either all of them or those whose
 * vagueContent equals a given string. The context comes from DBContextManager or from the caller.
 * Both queries are returned unexecuted, and a method returns null after logging if building its
 * query throws.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;

namespace WriteSysDao.WriteDocument
{
    public class VagueDao
    {        
        #region 字段定义和初始化
        private const string className = "VagueDao";
        private WriteSysEntities DBContext = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public VagueDao()
        {
            // If GetDBContext throws, the exception is discarded and DBContext stays null. The
            // query methods then hit that null inside their try and return null after logging.
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception e)
            {
            }
        }
        #endregion

       
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="mDBContext"></param>
        public VagueDao(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }
        #endregion

        #region 查询方法
        /// <summary>
        /// 获得Vague数据集合方法
        /// </summary>
        /// <returns></returns>
        public IQueryable<Vague> GetAllVague()
        {
            try
            {
              var queryResult = from m in DBContext.Vague select m;
              return queryResult;                               
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllVague", className);
                return null;
            } 
        }

        public IQueryable<Vague> GetVagueContent(string vagueContent)
        {
            try
            {
                // This is an exact equality test, not a substring match.
                var queryResult = from vague in DBContext.Vague
                                   where vague.vagueContent == vagueContent
                                   select vague;

                return queryResult;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetVagueContent", className);
                return null;
            }
        }
        #endregion
    }
}
