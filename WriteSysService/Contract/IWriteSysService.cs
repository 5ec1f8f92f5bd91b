using System.ServiceModel;

namespace WriteSysService
{
    /// <summary>
    /// The service the client (WriteSys) calls through WriteSys.WriteSysService.WriteSysServiceClient.
    /// The operations are split by area into IWriteSysService.Accounts.cs, .Assignments.cs,
    /// .Statistics.cs, .Resources.cs, .SentencesAndCorpus.cs and .Community.cs; parameters keep
    /// the client's order (out parameters first where the client passes them first) and
    /// collections travel as arrays.
    /// </summary>
    [ServiceContract]
    public partial interface IWriteSysService
    {
    }
}
