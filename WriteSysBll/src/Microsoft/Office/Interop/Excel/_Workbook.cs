/*
 * Minimal type-equivalent Workbook interface: Worksheets reaches sheets, and Close takes three
 * optional VARIANTs. LCIDConversion(3) adds the locale id after them.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Runtime.InteropServices;

  [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface _Workbook
  {
    [DispId(0x115), LCIDConversion(3)]
    void Close([MarshalAs(UnmanagedType.Struct), Optional, In] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

    Sheets Worksheets
    {
      [DispId(0x1ee)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }
}
