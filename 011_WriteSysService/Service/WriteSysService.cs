using System.ServiceModel;

namespace WriteSysService
{
    /// <summary>
    /// The implementation of IWriteSysService; its operations are split by area into
    /// WriteSysService.Area1.cs ... Area6.cs, each handing on to the business (005) or data (006) classes,
    /// or to 010/002, with results materialised (arrays) before they leave.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public partial class WriteSysService : IWriteSysService
    {
    }
}
