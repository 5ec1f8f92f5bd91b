using System.Runtime.InteropServices;

namespace WriteWord
{
    /// <summary>
    /// Releases Word's COM wrappers. Marshal.ReleaseComObject throws for any other object, and the
    /// Word that stands in where no Office is installed hands out plain managed objects.
    /// </summary>
    internal static class ComObject
    {
        internal static void Release(object o)
        {
            if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
        }
    }
}
