// Stands in for Excel's interop assembly (Microsoft.Office.Interop.Excel): the interfaces and enums
// that WriteSysBll and the client call, with a plain managed Excel behind `new Application()` (ExcelApp.cs).
// Where Excel's type library gives a Variant the member is typed dynamic, which is what C# makes of
// it when interop types are embedded, as the callers were built (`ws = wb.Worksheets[1]`,
// `ws.Cells[i, 1].Text.Trim()`, `string s = range.Text`). WriteSysBll's own embedded copies of Range,
// Sheets, Workbooks and _Workbook (WriteSysBll/src/Microsoft/Office/Interop/Excel) declare those
// Variants as object and lack members the client calls (Range.Value2, Workbooks.Add),
// so these declarations, which hold their members, take their place.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlExcel8 = 56
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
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
        bool Visible { get; set; }
        bool UserControl { get; set; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public interface Workbooks
    {
        void Close();

        /// <summary>
        /// The workbook at a 1-based position; get_Item is the same.
        /// </summary>
        [IndexerName("_Default")]
        Workbook this[object Index] { get; }

        Workbook get_Item(object Index);

        Workbook Add([Optional] object Template);

        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad);
    }

    public interface _Workbook
    {
        /// <summary>
        /// Saves nothing: the callers close with SaveChanges false.
        /// </summary>
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);

        Sheets Worksheets { get; }
        dynamic ActiveSheet { get; }

        /// <summary>
        /// FileFormat xlExcel8 writes .xls; when it is missing the file name's extension decides
        /// (.xlsx or .xls).
        /// </summary>
        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup, [Optional] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution, [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    public interface Workbook : _Workbook
    {
    }

    public interface Sheets
    {
        /// <summary>
        /// The sheet at a 1-based position; get_Item is the same.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[object Index] { get; }

        dynamic get_Item(object Index);
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        Range UsedRange { get; }
    }

    public interface Worksheet : _Worksheet
    {
    }

    public interface Range
    {
        /// <summary>
        /// The cell at row and column, counted from the range's first cell.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[[Optional] object RowIndex, [Optional] object ColumnIndex] { get; set; }

        Range Columns { get; }
        Range Rows { get; }

        /// <summary>
        /// Number of items in the range, so on Rows it gives the row count and on Columns the column
        /// count.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// The displayed, formatted text of the first cell.
        /// </summary>
        dynamic Text { get; }

        /// <summary>
        /// The first cell's value (number, string, bool or null); the callers read and write single
        /// cells.
        /// </summary>
        dynamic Value2 { get; set; }

        void set_Value([Optional] object RangeValueDataType, [Optional] object value);
    }
}
