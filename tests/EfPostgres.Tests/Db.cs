// Starts the PostgreSQL of db/start.sh (same environment: PGPORT, WRITESYS_DB, WRITESYS_DB_USER, WRITESYS_DB_PASSWORD)
// once per test run, installs the provider and makes the test model's tables afresh.
using System;
using System.Diagnostics;
using System.IO;

namespace EfPgTest
{
    public static class Db
    {
        private static string Env(string name, string fallback) { return Environment.GetEnvironmentVariable(name) ?? fallback; }

        /// <summary>A SQL Server-style connection string, as the program's configuration holds.</summary>
        public static readonly string ProviderConnectionString = "Data Source=127.0.0.1," + Env("PGPORT", "5432") + ";Initial Catalog=" + Env("WRITESYS_DB", "WriteSysDB")
            + ";User ID=" + Env("WRITESYS_DB_USER", "writesys") + ";Password=" + Env("WRITESYS_DB_PASSWORD", "writesys");

        public static readonly string EntityConnectionString = "metadata=res://*/Test.csdl|res://*/Test.ssdl|res://*/Test.msl;"
            + "provider=System.Data.SqlClient;provider connection string=\"" + ProviderConnectionString + "\"";

        private static readonly Lazy<bool> ready = new Lazy<bool>(() =>
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "db", "start.sh"))) dir = dir.Parent;
            var p = Process.Start(new ProcessStartInfo("bash", "db/start.sh") { WorkingDirectory = dir.FullName, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string err = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException("db/start.sh failed: " + err);
            EfPostgres.Postgres.Install();
            EfPostgres.Postgres.CreateTables(EntityConnectionString, true);
            return true;
        });

        public static void Ready() { var _ = ready.Value; }
    }
}
