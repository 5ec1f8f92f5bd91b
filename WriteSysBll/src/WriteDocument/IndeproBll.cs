/*
 * Gives read access to the self progress table through IndeproDao: all rows, or rows looked up by
 * a content string. Each method creates an IndeproDao, returns its query, or logs the message and
 * returns null on an exception. Log entries from this class carry the tag "IndeproDao", taken from
 * className.
 */
using System;
using System.Linq;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
using WriteSysUtil;
using WriteSysDao.WriteDocument;

namespace WriteSysBll.WriteDocument
{
    public class IndeproBll
    {
        private const string className = "IndeproDao";
        /// <summary>
        /// Set by the constructors. It is null if DBContextManager throws in the default
        /// constructor.
        /// </summary>
        private WriteSysEntities DBContext = null;

        public IndeproBll()
        {
            try
            {
                DBContext = DBContextManager.GetDBContext();
            }
            catch (Exception)
            {
            }
        }

        public IndeproBll(WriteSysEntities mDBContext)
        {
            DBContext = mDBContext;
        }

        /// <summary>
        /// 获取所有自我进度表
        /// </summary>
        /// <returns></returns>
        public IQueryable<Indepro> GetAllIndepro()
        {
            try
            {
                IndeproDao IndeproDao = new IndeproDao();
                IQueryable<Indepro> list = IndeproDao.GetAllIndepro();
                return list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetAllIndepro", className);
                return null;
            }

        }

        public IQueryable<Indepro> GetIndeproContent(string IndeproContent)
        {
            try
            {
                IndeproDao IndeproDao = new IndeproDao();
                // The content string is passed unchanged; how it is matched against stored rows is
                // up to the DAO.
                IQueryable<Indepro> list = IndeproDao.GetIndeproContent(IndeproContent);
                return list;
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetIndeproContent", className);
                return null;
            }
        }

    }
}
