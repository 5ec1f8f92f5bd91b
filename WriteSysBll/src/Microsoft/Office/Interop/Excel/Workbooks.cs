/*
 * Type-equivalent view of Excel's Workbooks collection, exposing Close, a default indexer
 * returning a Workbook, and Open. Open is the entry point that yields a Workbook to read sheets
 * from. Close on the collection closes all of its workbooks at once.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Workbooks : IEnumerable
  {
    /// <summary>
    /// LCIDConversion(0) makes the runtime pass the locale id as the first unmanaged argument,
    /// which is the only one here.
    /// </summary>
    [LCIDConversion(0), DispId(0x115)]
    void Close();

    [IndexerName("_Default")]
    Workbook this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
    {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Filename is the only required parameter of the fifteen. LCIDConversion(15) places the locale
    /// id after all of them, at index 15.
    /// </summary>
    [LCIDConversion(15), DispId(0x783)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object UpdateLinks, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [MarshalAs(UnmanagedType.Struct), Optional, In] object Format, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, MarshalAs(UnmanagedType.Struct), In] object IgnoreReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Origin, [MarshalAs(UnmanagedType.Struct), Optional, In] object Delimiter, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Editable, [MarshalAs(UnmanagedType.Struct), Optional, In] object Notify, [MarshalAs(UnmanagedType.Struct), Optional, In] object Converter, [MarshalAs(UnmanagedType.Struct), Optional, In] object AddToMru, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local, [Optional, In, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
  }
}
