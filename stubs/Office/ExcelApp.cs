// Stands in for the Excel program behind the interop interfaces of Excel.cs: a managed workbook
// store that opens, reads, writes and saves .xls and .xlsx files through NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass workbooks;

        public ApplicationClass()
        {
            workbooks = new WorkbooksClass(this);
        }

        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return workbooks; } }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; }

        public Workbook ActiveWorkbook
        {
            get { return workbooks.Count == 0 ? null : workbooks.List[workbooks.Count - 1]; }
        }

        public dynamic ActiveSheet { get { return ActiveWorkbook.ActiveSheet; } }
        public Sheets Worksheets { get { return ActiveWorkbook.Worksheets; } }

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
        private readonly ApplicationClass app;
        internal readonly List<WorkbookClass> List = new List<WorkbookClass>();

        internal WorkbooksClass(ApplicationClass app)
        {
            this.app = app;
        }

        public int Count { get { return List.Count; } }

        public Workbook get_Item(object Index)
        {
            return this[Index];
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                    return List.Find(w => string.Equals(Path.GetFileName(w.FullName), name, StringComparison.OrdinalIgnoreCase));
                return List[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>
        /// A Template that names a file starts the workbook from that file; otherwise the workbook
        /// is new with one empty sheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            string file = Template as string;
            WorkbookClass book = file != null ? new WorkbookClass(Load(file), null) : new WorkbookClass(NewBook(false), null);
            List.Add(book);
            return book;
        }

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            string path = Path.GetFullPath(Filename);
            WorkbookClass book = new WorkbookClass(Load(path), path);
            List.Add(book);
            return book;
        }

        public void Close()
        {
            List.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return List.ToArray().GetEnumerator();
        }

        /// <summary>
        /// Reads the whole file first, so the file is not held open.
        /// </summary>
        private static IWorkbook Load(string path)
        {
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(path)))
            {
                return WorkbookFactory.Create(data);
            }
        }

        internal static IWorkbook NewBook(bool xlsx)
        {
            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            return book;
        }
    }

    public class WorkbookClass : Workbook
    {
        internal IWorkbook Book;
        private string path;

        internal WorkbookClass(IWorkbook book, string path)
        {
            Book = book;
            this.path = path;
        }

        public string FullName { get { return path ?? "Book1"; } }
        public Sheets Worksheets { get { return new SheetsClass(this); } }
        public dynamic ActiveSheet { get { return new WorksheetClass(this, Book.GetSheetAt(Book.ActiveSheetIndex)); } }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string)
                    ((Workbook)this).SaveAs(Filename);
                else
                    Save();
            }
        }

        public void Save()
        {
            ((Workbook)this).SaveAs(FullName);
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            string file = Path.GetFullPath((string)Filename);
            bool xlsx = FileFormat is XlFileFormat || FileFormat is int
                ? Convert.ToInt32(FileFormat) == (int)XlFileFormat.xlOpenXMLWorkbook
                : string.Equals(Path.GetExtension(file), ".xlsx", StringComparison.OrdinalIgnoreCase);
            if (xlsx != Book is XSSFWorkbook)
                Book = CopyValues(Book, xlsx);
            using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                Book.Write(stream);
            }
            path = file;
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

        public int Count { get { return book.Book.NumberOfSheets; } }

        public dynamic get_Item(object Index)
        {
            return this[Index];
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index]
        {
            get
            {
                string name = Index as string;
                ISheet sheet = name != null ? book.Book.GetSheet(name) : book.Book.GetSheetAt(Convert.ToInt32(Index) - 1);
                return new WorksheetClass(book, sheet);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return this[i];
        }
    }

    public class WorksheetClass : Worksheet
    {
        internal readonly WorkbookClass Book;
        internal readonly ISheet Sheet;
        internal readonly DataFormatter Formatter = new DataFormatter();
        internal readonly IFormulaEvaluator Evaluator;

        internal WorksheetClass(WorkbookClass book, ISheet sheet)
        {
            Book = book;
            Sheet = sheet;
            Evaluator = sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
        }

        internal int MaxRows { get { return Sheet.Workbook.SpreadsheetVersion.MaxRows; } }
        internal int MaxColumns { get { return Sheet.Workbook.SpreadsheetVersion.MaxColumns; } }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { Sheet.Workbook.SetSheetName(Sheet.Workbook.GetSheetIndex(Sheet), value); }
        }

        public Range Cells { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns, RangeKind.Cells); } }
        public Range Rows { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows); } }
        public Range Columns { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns); } }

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

        public Range get_Range(object Cell1, object Cell2)
        {
            RangeClass first = Cell1 as RangeClass ?? FromReference((string)Cell1);
            RangeClass second = Cell2 as RangeClass ?? (Cell2 is string ? FromReference((string)Cell2) : first);
            return new RangeClass(this, Math.Min(first.Top, second.Top), Math.Min(first.Left, second.Left),
                Math.Max(first.Bottom, second.Bottom), Math.Max(first.Right, second.Right), RangeKind.Cells);
        }

        private RangeClass FromReference(string reference)
        {
            CellRangeAddress area = CellRangeAddress.ValueOf(reference);
            return new RangeClass(this, area.FirstRow + 1, area.FirstColumn + 1, area.LastRow + 1, area.LastColumn + 1, RangeKind.Cells);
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
            int index = Convert.ToInt32(rowIndex);
            if (columnIndex != null && !(columnIndex is Missing))
            {
                int r = Top + index - 1, c = Left + Convert.ToInt32(columnIndex) - 1;
                return new RangeClass(sheet, r, c, r, c, RangeKind.Cells);
            }
            switch (kind)
            {
                case RangeKind.Rows:
                    return new RangeClass(sheet, Top + index - 1, Left, Top + index - 1, Right, RangeKind.Cells);
                case RangeKind.Columns:
                    return new RangeClass(sheet, Top, Left + index - 1, Bottom, Left + index - 1, RangeKind.Cells);
                default:
                    int row = Top + (index - 1) / Width, column = Left + (index - 1) % Width;
                    return new RangeClass(sheet, row, column, row, column, RangeKind.Cells);
            }
        }

        public Range Cells { get { return new RangeClass(sheet, Top, Left, Bottom, Right, RangeKind.Cells); } }
        public Range Rows { get { return new RangeClass(sheet, Top, Left, Bottom, Right, RangeKind.Rows); } }
        public Range Columns { get { return new RangeClass(sheet, Top, Left, Bottom, Right, RangeKind.Columns); } }
        public int Row { get { return Top; } }
        public int Column { get { return Left; } }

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
            get
            {
                if (Height == 1 && Width == 1)
                    return GetValue(Cell(Top, Left, false));
                Array values = Array.CreateInstance(typeof(object), new[] { Height, Width }, new[] { 1, 1 });
                for (int r = Top; r <= Bottom; r++)
                    for (int c = Left; c <= Right; c++)
                        values.SetValue(GetValue(Cell(r, c, false)), r - Top + 1, c - Left + 1);
                return values;
            }
            set
            {
                for (int r = Top; r <= Bottom; r++)
                    for (int c = Left; c <= Right; c++)
                        SetValue(Cell(r, c, true), value);
            }
        }

        public dynamic get_Value(object RangeValueDataType)
        {
            return Value2;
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
