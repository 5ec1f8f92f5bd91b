using System.Runtime.InteropServices;

namespace WriteSysUtil
{
    /// <summary>
    /// Releases Office's COM wrappers (Word, Excel). Marshal.ReleaseComObject throws for any other
    /// object, and the Office that stands in where none is installed hands out plain managed objects.
    /// </summary>
    public static class ComObject
    {
        public static void Release(object o)
        {
            if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
        }
    }
}
