// Stands in for the Excel program behind the interop interfaces of Excel.cs: a managed workbook
// store that opens, reads, writes and saves .xls and .xlsx files through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass workbooks = new WorkbooksClass();

        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return workbooks; } }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; }

        /// <summary>
        /// Closes every workbook without saving.
        /// </summary>
        public void Quit()
        {
            workbooks.Close();
        }
    }

    public class WorkbooksClass : Workbooks
    {
        private readonly List<WorkbookClass> list = new List<WorkbookClass>();

        public Workbook get_Item(object Index)
        {
            return this[Index];
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object Index]
        {
            get { return list[Convert.ToInt32(Index) - 1]; }
        }

        /// <summary>
        /// A new workbook with one empty sheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            // The Template argument is ignored and the book is always a new .xls (HSSF) workbook,
            // unlike Excel, which bases the new workbook on a given template.
            IWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            return Keep(book);
        }

        /// <summary>
        /// Reads the whole file first, so the file is not held open.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Only Filename is used; Password, ReadOnly and the other arguments are ignored,
            // unlike Excel, which applies them.
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(Filename)))
            {
                return Keep(WorkbookFactory.Create(data));
            }
        }

        public void Close()
        {
            list.Clear();
        }

        private Workbook Keep(IWorkbook book)
        {
            WorkbookClass workbook = new WorkbookClass(book);
            list.Add(workbook);
            return workbook;
        }
    }

    public class WorkbookClass : Workbook
    {
        internal IWorkbook Book;

        internal WorkbookClass(IWorkbook book)
        {
            Book = book;
        }

        public Sheets Worksheets { get { return new SheetsClass(this); } }
        public dynamic ActiveSheet { get { return new WorksheetClass(Book.GetSheetAt(Book.ActiveSheetIndex)); } }

        /// <summary>
        /// Does nothing: the workbook stays in Workbooks and nothing is saved even with SaveChanges
        /// true, unlike Excel, which saves on true and removes the closed workbook from the
        /// collection.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = (string)Filename;
            // Any XlFileFormat value gives .xls content, so xlOpenXMLWorkbook with "out.xlsx"
            // still writes the binary format, unlike Excel, which writes the format named; only a
            // FileFormat that is not an XlFileFormat lets the extension choose.
            bool xlsx = !(FileFormat is XlFileFormat) && string.Equals(Path.GetExtension(file), ".xlsx", StringComparison.OrdinalIgnoreCase);
            if (xlsx != Book is XSSFWorkbook)
                Book = CopyValues(Book, xlsx);
            using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                Book.Write(stream);
            }
        }

        /// <summary>
        /// The same sheets and cell values in the other file format (cell styles are not carried).
        /// </summary>
        private static IWorkbook CopyValues(IWorkbook from, bool xlsx)
        {
            IWorkbook to = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            for (int s = 0; s < from.NumberOfSheets; s++)
            {
                ISheet source = from.GetSheetAt(s);
                ISheet target = to.CreateSheet(source.SheetName);
                foreach (IRow row in source)
                {
                    IRow newRow = target.CreateRow(row.RowNum);
                    foreach (ICell cell in row)
                        RangeClass.SetValue(newRow.CreateCell(cell.ColumnIndex), RangeClass.GetValue(cell));
                }
            }
            to.SetActiveSheet(from.ActiveSheetIndex);
            return to;
        }
    }

    public class SheetsClass : Sheets
    {
        private readonly WorkbookClass book;

        internal SheetsClass(WorkbookClass book)
        {
            this.book = book;
        }

        public dynamic get_Item(object Index)
        {
            return this[Index];
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index]
        {
            // Only a number works here; a sheet name throws a FormatException, unlike Excel, which
            // also accepts the name.
            get { return new WorksheetClass(book.Book.GetSheetAt(Convert.ToInt32(Index) - 1)); }
        }
    }

    public class WorksheetClass : Worksheet
    {
        internal readonly ISheet Sheet;
        internal readonly DataFormatter Formatter = new DataFormatter();
        internal readonly IFormulaEvaluator Evaluator;

        internal WorksheetClass(ISheet sheet)
        {
            Sheet = sheet;
            Evaluator = sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
        }

        public Range Cells
        {
            get
            {
                var version = Sheet.Workbook.SpreadsheetVersion;
                return new RangeClass(this, 1, 1, version.MaxRows, version.MaxColumns, RangeKind.Cells);
            }
        }

        /// <summary>
        /// From the first to the last row and column that hold a cell; A1 alone on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int top = int.MaxValue, bottom = 0, left = int.MaxValue, right = 0;
                foreach (IRow row in Sheet)
                {
                    if (row.LastCellNum <= 0)
                        continue;
                    top = Math.Min(top, row.RowNum + 1);
                    bottom = Math.Max(bottom, row.RowNum + 1);
                    left = Math.Min(left, row.FirstCellNum + 1);
                    right = Math.Max(right, (int)row.LastCellNum);
                }
                if (bottom == 0)
                    return new RangeClass(this, 1, 1, 1, 1, RangeKind.Cells);
                return new RangeClass(this, top, left, bottom, right, RangeKind.Cells);
            }
        }
    }

    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    /// <summary>
    /// A block of cells, rows 1-based from Top to Bottom and columns from Left to Right.
    /// </summary>
    public class RangeClass : Range
    {
        private readonly WorksheetClass sheet;
        internal readonly int Top, Left, Bottom, Right;
        private readonly RangeKind kind;

        internal RangeClass(WorksheetClass sheet, int top, int left, int bottom, int right, RangeKind kind)
        {
            this.sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
            this.kind = kind;
        }

        private int Width { get { return Right - Left + 1; } }
        private int Height { get { return Bottom - Top + 1; } }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value2 = value; }
        }

        private RangeClass At(object rowIndex, object columnIndex)
        {
            int r = Top + Convert.ToInt32(rowIndex) - 1, c = Left + Convert.ToInt32(columnIndex) - 1;
            return new RangeClass(sheet, r, c, r, c, RangeKind.Cells);
        }

        public Range Rows { get { return new RangeClass(sheet, Top, Left, Bottom, Right, RangeKind.Rows); } }
        public Range Columns { get { return new RangeClass(sheet, Top, Left, Bottom, Right, RangeKind.Columns); } }

        public int Count
        {
            get
            {
                if (kind == RangeKind.Rows)
                    return Height;
                if (kind == RangeKind.Columns)
                    return Width;
                return (int)Math.Min(int.MaxValue, (long)Height * Width);
            }
        }

        public dynamic Text
        {
            get
            {
                ICell cell = Cell(Top, Left, false);
                return cell == null ? "" : sheet.Formatter.FormatCellValue(cell, sheet.Evaluator);
            }
        }

        public dynamic Value2
        {
            // Only the top-left cell is read or written, unlike Excel, whose Value2 on a block of
            // several cells gives a two-dimensional array and sets every cell.
            get { return GetValue(Cell(Top, Left, false)); }
            set { SetValue(Cell(Top, Left, true), value); }
        }

        public void set_Value(object RangeValueDataType, object value)
        {
            Value2 = value;
        }

        private ICell Cell(int row, int column, bool create)
        {
            IRow line = sheet.Sheet.GetRow(row - 1);
            if (line == null && create)
                line = sheet.Sheet.CreateRow(row - 1);
            ICell cell = line == null ? null : line.GetCell(column - 1);
            if (cell == null && create)
                cell = line.CreateCell(column - 1);
            return cell;
        }

        internal static object GetValue(ICell cell)
        {
            if (cell == null)
                return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        internal static void SetValue(ICell cell, object value)
        {
            if (value == null || value is Missing)
                cell.SetBlank();
            else if (value is bool)
                cell.SetCellValue((bool)value);
            else if (value is DateTime)
                cell.SetCellValue(((DateTime)value).ToOADate());
            else if (value is string)
                cell.SetCellValue((string)value);
            else if (value is IConvertible && !(value is char))
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value.ToString());
        }
    }
}
