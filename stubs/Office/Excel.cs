// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel): the interfaces and enums
// that 005 and the client call, with a plain managed Excel behind `new Application()` (ExcelApp.cs).
// Where Excel's type library gives a Variant the member is typed dynamic, which is what C# makes of
// it when interop types are embedded, as the callers were built (`ws = wb.Worksheets[1]`,
// `ws.Cells[i, 1].Text.Trim()`, `string s = range.Text`). 005's own embedded copies of Range,
// Sheets, Workbooks and _Workbook (005_WriteSysBll/src/Microsoft/Office/Interop/Excel) declare those
// Variants as object and lack members the client calls (Range.Value2, Range.Cells, Workbooks.Add),
// so these declarations, which hold their members, take their place.
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlOpenXMLWorkbook = 51,
        xlExcel8 = 56,
        xlWorkbookNormal = -4143,
        xlWorkbookDefault = 51
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    /// <summary>
    /// As in Excel's interop assembly, `new Application()` makes the coclass, here the managed
    /// ApplicationClass.
    /// </summary>
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface _Application
    {
        Application Application { get; }
        Workbooks Workbooks { get; }
        Workbook ActiveWorkbook { get; }
        dynamic ActiveSheet { get; }
        Sheets Worksheets { get; }
        bool Visible { get; set; }
        bool UserControl { get; set; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public interface Workbooks : IEnumerable
    {
        void Close();

        /// <summary>
        /// Workbook lookup by 1-based position or by name; get_Item is the same.
        /// </summary>
        [IndexerName("_Default")]
        Workbook this[object Index] { get; }

        Workbook get_Item(object Index);

        int Count { get; }

        Workbook Add([Optional] object Template);

        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad);
    }

    public interface _Workbook
    {
        /// <summary>
        /// SaveChanges true writes the workbook (to Filename when given) before it closes.
        /// </summary>
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);

        Sheets Worksheets { get; }
        dynamic ActiveSheet { get; }
        string FullName { get; }
        void Save();

        /// <summary>
        /// FileFormat xlExcel8 or xlWorkbookNormal writes .xls, xlOpenXMLWorkbook .xlsx; when it is
        /// missing the file name's extension decides.
        /// </summary>
        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup, [Optional] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution, [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    public interface Workbook : _Workbook
    {
    }

    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// Index may be a 1-based position or a sheet name; get_Item is the same.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[object Index] { get; }

        dynamic get_Item(object Index);

        int Count { get; }
    }

    public interface _Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range UsedRange { get; }
        Range Rows { get; }
        Range Columns { get; }

        /// <summary>
        /// Cell1 is an A1 reference ("B2" or "A1:C3") or a Range; Cell2, when given, is the other
        /// corner.
        /// </summary>
        Range get_Range(object Cell1, [Optional] object Cell2);
    }

    public interface Worksheet : _Worksheet
    {
    }

    public interface Range
    {
        /// <summary>
        /// Indexing with row and column gives the cell relative to the range's first cell; with
        /// one index it gives the n-th row of Rows, column of Columns, or cell.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[[Optional] object RowIndex, [Optional] object ColumnIndex] { get; set; }

        Range Cells { get; }
        Range Columns { get; }
        Range Rows { get; }

        /// <summary>
        /// Number of items in the range, so on Rows it gives the row count and on Columns the column
        /// count.
        /// </summary>
        int Count { get; }

        int Row { get; }
        int Column { get; }

        /// <summary>
        /// The displayed, formatted text of the first cell.
        /// </summary>
        dynamic Text { get; }

        /// <summary>
        /// The cell value (number, string, bool or null); for several cells a 1-based 2-D array.
        /// Setting it writes every cell of the range.
        /// </summary>
        dynamic Value2 { get; set; }

        dynamic get_Value([Optional] object RangeValueDataType);
        void set_Value([Optional] object RangeValueDataType, [Optional] object value);
    }
}
