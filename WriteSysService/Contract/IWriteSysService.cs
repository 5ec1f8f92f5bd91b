using System.ServiceModel;

namespace WriteSysService
{
    /// <summary>
    /// The service the client (004) calls through WriteSys.WriteSysService.WriteSysServiceClient.
    /// The operations are split by area into IWriteSysService.Area1.cs ... Area6.cs; parameters keep
    /// the client's order (out parameters first where the client passes them first) and
    /// collections travel as arrays.
    /// </summary>
    [ServiceContract]
    public partial interface IWriteSysService
    {
    }
}
