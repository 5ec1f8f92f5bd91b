using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;
using WriteSysUtil;

namespace WriteSysService
{
    /// <summary>
    /// The service's console host: serves IWriteSysService with BasicHttpBinding at the address the client
    /// computes with WriteWcf.GetWcfPath from the same ip setting.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            EfPostgres.Postgres.Install();
            EfPostgres.Postgres.CreateTables("name=WriteSysEntities");
            // "--tables": only make the model's tables (db/start.sh's hook), then stop.
            if (Array.IndexOf(args, "--tables") >= 0) return 0;
            string ip = ConfigurationManager.AppSettings["ip"] ?? "127.0.0.1";
            using (ServiceHost host = CreateHost(ip))
            {
                host.Open();
                Console.WriteLine("WriteSysService listening on " + host.BaseAddresses[0]);
                // Runs until stdin closes or Enter is pressed (or the process is stopped).
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        /// <summary>The host of the service on the address WriteWcf.GetWcfPath(ip, "WriteSysService") gives.</summary>
        public static ServiceHost CreateHost(string ip)
        {
            ServiceHost host = new ServiceHost(typeof(WriteSysService), new Uri(WriteWcf.GetWcfPath(ip, "WriteSysService")));
            host.AddServiceEndpoint(typeof(IWriteSysService), CreateBinding(), "");
            return host;
        }

        /// <summary>BasicHttpBinding as App.config sets it (the quotas the client's WcfManager raises on its side).</summary>
        public static BasicHttpBinding CreateBinding()
        {
            return new BasicHttpBinding("BasicHttpBinding_IWriteSysService");
        }
    }
}
