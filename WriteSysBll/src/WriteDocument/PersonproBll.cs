/*
 * Provides read-only access to Personpro records, either listing them all or finding one by its
 * content. Each call creates a PersonproDao with no arguments. Any exception is logged through
 * WriteSysLog and the method then returns null.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysDao.WriteDocument;
using WriteSysUtil;
using WriteSysEntity.DBManager;
namespace WriteSysBll.WriteDocument
{
    public class PersonproBll
    {
        private const string className = "PersonproDao";
        private WriteSysEntities DBContext;

        public PersonproBll()
        {
            try
            {
                DBContext = WriteSysEntity.DBManager.DBContextManager.GetDBContext();
            }
            catch (Exception ex)
            {

            }
        }

        public PersonproBll(WriteSysEntities mDBContext)
        {
            // Stores the given context. The query methods below do not pass DBContext to the DAO
            // they create.
            DBContext = mDBContext;
        }

        public IQueryable<Personpro> GetAllPersonpro()
        {
            try
            {
                PersonproDao impl = new PersonproDao();
                // This is a deferred IQueryable handed to the caller, so errors during its
                // enumeration are not caught by this try.
                IQueryable<Personpro> persons = impl.GetAllPersonpro();
                return persons;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllPersonpro", className);
                return null;
            }
        }

        /// <summary>
        /// 根据内容查找人称代词
        /// </summary>
        /// <param name="wrodContent">内容</param>
        /// <returns></returns>
        public Personpro QueryWrodContent(string wrodContent)
        {
            try
            {
                PersonproDao demo = new PersonproDao();
                // A null result comes from the catch on failure and may also come from the DAO
                // itself, so the caller sees no difference between the two.
                return demo.QueryWrodContent(wrodContent);
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "QueryWrodContent", className);
                return null;
            }
        }
        
    }
}
