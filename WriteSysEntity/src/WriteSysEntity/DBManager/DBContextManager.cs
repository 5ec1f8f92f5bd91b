/*
 * Reads the WriteSysEntities connection string from the application configuration and either
 * returns it trimmed or builds a new context from it. Both methods catch every exception, so a
 * missing entry yields null or an empty string instead of an error.
 */
using System;
using System.Configuration;

using WriteSysEntity.DB;

namespace WriteSysEntity.DBManager
{
    /// <summary>
    /// 访问数据库
    /// </summary>
    public class DBContextManager
    {

        /// <summary>
        /// 获取数据库上下文
        /// </summary>
        /// <returns></returns>
        public static WriteSysEntities GetDBContext()
        {
            try
            {
                string strConnect = ConfigurationManager.ConnectionStrings["WriteSysEntities"].ConnectionString.Trim();
                // Creates a new context on every call; the caller owns it and is responsible for
                // disposing it.
                WriteSysEntities db = new WriteSysEntities(strConnect);
                return db;
            }
            catch (Exception )
            {
                // Any configuration or construction failure ends here, so callers must check the
                // result for null.
                return null;
            }
        }

        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <returns></returns>
        public static string GetDBConnString()
        {
            try
            {
                string strConnect = ConfigurationManager.ConnectionStrings["WriteSysEntities"].ConnectionString.Trim();
                return strConnect;
            }
            catch (Exception )
            {
                return "";
            }
        }

        private static volatile WriteSysEntities _instance = null;
        private static readonly object lockHelper = new object();
    }
}
