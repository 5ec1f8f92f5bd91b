/*
 * Holds string constants naming the WriteSys service and its HTTP binding.
 */
namespace WriteSysUtil.Interop
{
    public static class WS
    {
        public const string WriteSysService = "WriteSysService";

        public const string BindingWriteSysService = "BasicHttpBinding_IWriteSysService";
    }
}
