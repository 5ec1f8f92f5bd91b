/*
 * Type-equivalent view of Excel's Sheets collection: enumerable, with a default indexer returning
 * a sheet as an IDispatch object.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Sheets : IEnumerable
  {
    [IndexerName("_Default")]
    object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
    {
      [DispId(0)]
      [return: MarshalAs(UnmanagedType.IDispatch)]
      get;
    }
  }
}
