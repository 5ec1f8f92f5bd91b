using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using WriteSysEntity.DB;
using WriteSysService;
using WriteSysUtil;
using Xunit;

/// <summary>
/// Starts the database (db/start.sh), makes the model's tables, and hosts the service as its console host
/// does, on a free port of 127.0.0.1; the tests call it through the contract over BasicHttpBinding, as
/// the client does.
/// </summary>
public class ServiceFixture : IDisposable
{
    private readonly ServiceHost host;
    private readonly ChannelFactory<IWriteSysService> factory;
    public readonly IWriteSysService Service;

    public ServiceFixture()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "db", "start.sh"))) dir = dir.Parent;
        var p = Process.Start(new ProcessStartInfo("bash", "db/start.sh") { WorkingDirectory = dir.FullName, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        string log = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0) throw new InvalidOperationException("db/start.sh failed: " + log);
        EfPostgres.Postgres.Install();
        // Other test runs may be making the same tables at once: IF NOT EXISTS can still race, so try again.
        for (int i = 0; ; i++)
        {
            try { EfPostgres.Postgres.CreateTables("name=WriteSysEntities"); break; }
            catch (Exception) { if (i == 4) throw; System.Threading.Thread.Sleep(2000); }
        }
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string ip = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        host = Program.CreateHost(ip);
        // Mono's ServiceHost.Open leaves a transaction as Transaction.Current on the thread that opens it; rows the
        // tests make on that thread would stay uncommitted, so the host is opened on a thread of its own.
        var opener = new System.Threading.Thread(() => host.Open());
        opener.Start();
        opener.Join();
        factory = new ChannelFactory<IWriteSysService>(Program.CreateBinding(), new EndpointAddress(WriteWcf.GetWcfPath(ip, "WriteSysService")));
        Service = factory.CreateChannel();
    }

    /// <summary>A new context on the service's database, for making a test's own rows.</summary>
    public WriteSysEntities Db() { return new WriteSysEntities(); }

    /// <summary>A text unique to this run, so that tests' rows never meet.</summary>
    public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

    public void Dispose()
    {
        try { ((IClientChannel)Service).Close(); factory.Close(); host.Close(); } catch (Exception) { }
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
