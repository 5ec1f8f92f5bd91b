// Stands in for an installed SQL Server client stack (System.Data.SqlClient with EF4's resources) when SQL
// Server's place is taken by PostgreSQL: Install() points the provider name System.Data.SqlClient at the
// PostgreSQL provider here and serves the EF resources Mono's System.Data.Entity lacks; CreateTables() makes a
// model's tables from its SSDL.
using System;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Reflection;
using Npgsql;

namespace EfPostgres
{
    public static class Postgres
    {
        private static readonly object gate = new object();
        private static bool installed;

        /// <summary>Call once at start (idempotent): "System.Data.SqlClient" then means PostgreSQL, for EF4
        /// models (whose SSDL stays SQL Server's) and for DbProviderFactories.GetFactory callers.</summary>
        public static void Install()
        {
            lock (gate)
            {
                if (installed) return;
                var self = typeof(Postgres).Assembly;
                // Mono asks for missing manifest resources (EDM schemas, SQL Server manifest) through this event.
                AppDomain.CurrentDomain.ResourceResolve += (s, e) => e.Name != null && self.GetManifestResourceInfo(e.Name) != null ? self : null;
                // Mono re-adds its own System.Data.SqlClient row (machine.config's) and ignores <remove/>: re-point that row.
                var table = (DataTable)typeof(DbProviderFactories).GetMethod("GetProviderTable", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                DataRow row = table.Rows.Find("System.Data.SqlClient");
                table.Columns["AssemblyQualifiedName"].ReadOnly = false;
                row["AssemblyQualifiedName"] = typeof(PgProviderFactory).AssemblyQualifiedName;
                installed = true;
            }
        }

        /// <summary>Makes the tables, keys and foreign keys of an EF model's SSDL in the PostgreSQL database the
        /// entity connection string (or "name=...") points to, with the operators the rewritten SQL relies on.
        /// Tables already there stay.</summary>
        public static void CreateTables(string entityConnectionString)
        {
            Install();
            using (var ec = new EntityConnection(entityConnectionString))
            {
                var store = (StoreItemCollection)ec.GetMetadataWorkspace().GetItemCollection(DataSpace.SSpace);
                using (var con = new NpgsqlConnection(PgConnection.ToNpgsql(ec.StoreConnection.ConnectionString)))
                {
                    con.Open();
                    using (var cmd = new NpgsqlCommand(PgSchema.Compat + PgSchema.Script(store), con))
                        cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
