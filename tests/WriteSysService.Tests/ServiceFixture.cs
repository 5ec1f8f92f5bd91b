using System;
using System.Data.Objects.DataClasses;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using WriteSys.WriteSysService;
using WriteSysEntity.DB;
using WriteSysEntity.DBManager;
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

    /// <summary>Saves a row (with the rows it holds) in its entity set; the row comes back with its id.</summary>
    public T Add<T>(T row) where T : EntityObject
    {
        using (var db = Db()) { db.AddObject(typeof(T).Name, row); db.SaveChanges(); }
        return row;
    }

    /// <summary>A teacher whose password is "pw".</summary>
    public Teacher MakeTeacher(int? departmentId = null)
    {
        return Add(new Teacher { SysUserName = Unique("tea"), RealName = Unique("T"), Pwd = PassWordToMd5.GetPassWord("pw"), DepartmentId = departmentId });
    }

    public ClassSet MakeClass() { return Add(new ClassSet { ClassName = Unique("class") }); }

    public Student MakeStudent(int classId) { return Add(new Student { SysUserName = Unique("stu"), RealName = Unique("S"), ClassSetID = classId }); }

    /// <summary>A level (word category) that exercises, norms and words are filed under.</summary>
    public Category MakeCategory() { return Add(new Category { CategoryName = Unique("cat") }); }

    /// <summary>Uploads data in the client's 10 KB chunks; the service's answer to the last chunk (its paths).</summary>
    public FileUploadMessage Upload(string name, byte[] data, string category)
    {
        var msg = new FileUploadMessage { Name = name, Length = data.Length };
        while (msg.Offset != msg.Length)
            msg = Service.UploadFile(new FileUploadMessage { Name = name, Length = msg.Length, Offset = msg.Offset, Data = data.Skip((int)msg.Offset).Take(10240).ToArray() }, category);
        return msg;
    }

    /// <summary>The page a window asks for: its size and its number.</summary>
    public static PageInfo Page(int size, int current = 0) { return new PageInfo { PageSize = size, CurrentPage = current }; }

    /// <summary>A text unique to this run, so that tests' rows never meet.</summary>
    public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 10); }

    public void Dispose()
    {
        try { ((IClientChannel)Service).Close(); factory.Close(); host.Close(); } catch (Exception) { }
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
