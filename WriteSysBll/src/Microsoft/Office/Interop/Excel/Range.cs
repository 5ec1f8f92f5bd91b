/*
 * Declares a type-equivalent slice of Excel's IDispatch Range interface that exposes only a
 * default indexer, Columns, Rows, Count and Text. Each member is bound to Excel by its DispId
 * rather than by its name.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020846-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Range
  {
    /// <summary>
    /// DispId 0 makes this the default member, so range[row, col] reads or writes the cell at those
    /// indexes. Both indexes are optional VARIANT arguments.
    /// </summary>
    [IndexerName("_Default")]
    object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
    {
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
      [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
      set;
    }

    Range Columns
    {
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(241)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    int Count
    {
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(118)]
      get;
    }

    Range Rows
    {
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(258)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    object Text
    {
      [MethodImpl(MethodImplOptions.PreserveSig), DispId(138)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
    }
  }
}
