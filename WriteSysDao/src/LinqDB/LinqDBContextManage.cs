/*
 * Builds a new LINQ to SQL context on each call, over a connection made by the provider that the
 * configuration entry names; the caller owns the context and its connection.
 */
using System.Configuration;
using System.Data.Common;
using WriteSysLinq.DB;

namespace WriteSysEntity.LinqDB
{
    /// <summary>
    /// LINQ to SQL 数据库上下文（语料库查找用）
    /// </summary>
    public class LinqDBContextManage
    {
        /// <summary>
        /// 获取数据库上下文：连接串取自配置（WriteSysLinq 的 Settings.WriteSysDBConnectionString），
        /// 连接由配置里的数据提供程序建立
        /// </summary>
        public static WriteEntityDataContext GetDBContext()
        {
            // If this entry is absent, setting is null and the next line throws.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["WriteSysLinq.Properties.Settings.WriteSysDBConnectionString"];
            DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return new WriteEntityDataContext(connection);
        }
    }
}
