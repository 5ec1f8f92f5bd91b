/*
 * Reads vague-word records through VagueDao, either all of them or those matching a content
 * condition. A DAO is created with no context argument on each call. Any exception is logged with
 * the method name and className and turned into a null result.
 */
using System;
using System.Linq;
using WriteSysEntity;
using WriteSysUtil;
using WriteSysEntity.DB;

namespace WriteSysBll.WriteDocument
{
    /// <summary>
    /// 模糊词汇（Vague）的业务处理类
    /// </summary>
    public class VagueBll
    {
        private const string className = "VagueDao";
        private WriteSysEntities DBContext;

        public VagueBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception) { }
        }
        public VagueBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        #region 查询

        /// <summary>
        ///   获取所有模糊词汇（Vague）
        /// </summary>
        /// <returns>所有模糊词汇实体</returns>
        public IQueryable<Vague> GetAllVague()
        {
            try
            {
                WriteSysDao.WriteDocument.VagueDao VagueDao = new WriteSysDao.WriteDocument.VagueDao();
                // The query is stored in result only to be returned; it is not run or counted
                // here.
                IQueryable<Vague> result = VagueDao.GetAllVague();
                return result;
            }
            catch (Exception e)
            {
                WriteSysLog.PrintLog(e.Message, "GetAllVague", className);
                return null;
            }
        }

       
        /// <summary>
        ///  根据模糊词汇条件查询模糊词汇（Vague）
        /// </summary>
        /// <param name="vagueContent">模糊词汇</param>
        /// <returns>满足条件的模糊词汇实体</returns>
        public IQueryable<Vague> GetVagueContent(string vagueContent)
        {
            try
            {
                WriteSysDao.WriteDocument.VagueDao VagueDao = new WriteSysDao.WriteDocument.VagueDao();
                // vagueContent reaches the DAO unchanged. A null return may mean an exception was
                // caught and logged, not merely that nothing matched.
                IQueryable<Vague> result = VagueDao.GetVagueContent(vagueContent);
                return result;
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
