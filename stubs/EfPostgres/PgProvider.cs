// Stands in for the "System.Data.SqlClient" ADO.NET provider and its EF4 provider services
// (SqlClientFactory, SqlProviderServices) when SQL Server's place is taken by PostgreSQL: EF4's own
// SQL Server services give the provider manifest and write the SQL; the commands run through PgCommand.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Reflection;

namespace EfPostgres
{
    /// <summary>The factory behind the invariant name System.Data.SqlClient once EfPostgres.Install() has run.</summary>
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();
        public override DbConnection CreateConnection() { return new PgConnection(); }
        public override DbCommand CreateCommand() { return new PgCommand(); }
        public override DbParameter CreateParameter() { return new PgParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
        public object GetService(Type serviceType) { return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null; }
    }

    internal sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        /// <summary>EF4's own SQL Server provider services (internal in System.Data.Entity).</summary>
        private static readonly DbProviderServices Sql = (DbProviderServices)typeof(DbProviderServices).Assembly
            .GetType("System.Data.SqlClient.SqlProviderServices", true)
            .GetField("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }
        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return Sql.GetProviderManifest(manifestToken); }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = Sql.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var cmd = new PgCommand { CommandText = sql.CommandText, CommandType = sql.CommandType, ResultTypes = ResultTypes(commandTree) };
            foreach (DbParameter p in sql.Parameters) cmd.Parameters.Add(new PgParameter(p));
            return CreateCommandDefinition(cmd);
        }

        /// <summary>The CLR type of each column the command returns, read off the command tree.</summary>
        private static Type[] ResultTypes(DbCommandTree tree)
        {
            DbExpression result = tree is DbQueryCommandTree ? ((DbQueryCommandTree)tree).Query
                : tree is DbInsertCommandTree ? ((DbInsertCommandTree)tree).Returning
                : tree is DbUpdateCommandTree ? ((DbUpdateCommandTree)tree).Returning : null;
            if (result == null) return null;
            var type = result.ResultType;
            if (type.EdmType is CollectionType) type = ((CollectionType)type.EdmType).TypeUsage;
            var row = type.EdmType as RowType;
            return row == null ? null : row.Properties.Select(p => p.TypeUsage.EdmType is PrimitiveType ? ((PrimitiveType)p.TypeUsage.EdmType).ClrEquivalentType : null).ToArray();
        }
    }
}
