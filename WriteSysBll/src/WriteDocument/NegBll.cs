/*
 * Provides read-only access to Neg records, either listing all of them or matching them by
 * content. Each method calls a NegDao and logs any exception before returning null. Both
 * constructors set DBContext, but the methods build NegDao with no arguments and do not pass that
 * field on.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.WriteDocument;
using WriteSysUtil;
using WriteSysEntity.DBManager;
namespace WriteSysBll.WriteDocument
{
    public class NegBll
    {
        private const string className = "NegDao";

        private WriteSysEntities DBContext;

        public NegBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        public NegBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        public IQueryable<Neg> GetAllNeg()
        {
            try
            {
                NegDao impl = new NegDao();
                // The query is returned without being enumerated, so failures while reading rows
                // appear in the caller, not in the catch below.
                IQueryable<Neg> persons = impl.GetAllNeg();
                return persons;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllNeg", className);
                return null;
            }
        }

        /// <summary>
        /// 根据内容查找否定词信息
        /// </summary>
        /// <param name="negContent">内容</param>
        /// <returns></returns>
        public IQueryable<Neg> GetNegByContent(string negContent)
        {
            try
            {
                NegDao demo = new NegDao();
                // negContent is passed through unchanged, and null or empty strings are not
                // checked here. A null result means the DAO threw.
                return demo.GetNegByContent(negContent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllNeg", className);
                return null;
            }
        }
    }
}
