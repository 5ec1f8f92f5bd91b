namespace WriteSysUtil
{
    /// <summary>
    /// 服务地址
    /// </summary>
    public static class WriteWcf
    {
        /// <summary>
        /// 服务端口，设置里的 ip 不带端口时使用
        /// </summary>
        public const int WcfPort = 8090;

        /// <summary>
        /// 由设置里的 ip（可带端口，如 127.0.0.1:8090）得到服务地址 http://ip:port/serviceName.svc
        /// </summary>
        public static string GetWcfPath(string ip, string serviceName)
        {
            string host = ip.Trim();
            if (host.IndexOf(':') < 0)
            {
                host += ":" + WcfPort;
            }
            return "http://" + host + "/" + serviceName + ".svc";
        }
    }
}
