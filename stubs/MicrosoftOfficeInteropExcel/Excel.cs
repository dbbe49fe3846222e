/*
 * Stand-in for Microsoft Excel and the parts of its interop types (Microsoft.Office.Interop.Excel)
 * that 049 does not declare itself: Application (created with new), Workbook, Font and Interior,
 * with a plain application behind 049's _Application, Workbooks, Sheets, _Worksheet and Range.
 * Excel itself is a whole program and is not here: the stand-in keeps each sheet's cells in memory;
 * where Excel would show its window (Visible = true) it saves the active workbook's cells, tab
 * separated, one line a row, to the file that the setting EXCEL_STANDIN_FILE asks for (else
 * BookN.txt in the temporary folder). Formats are kept on the range object they were set on.
 * A workbook of more than one sheet is saved with a line [Name] (or [Name] hidden) before each
 * sheet's rows; Workbooks.Open reads such a file back, and Workbooks.Add starts a new workbook
 * from one (039's report template is one).
 * The application, workbooks, sheets and worksheets are COM objects, as Excel hands them out (their
 * callers release them): they extend the coclass ExcelObjectCoClass, which the COM runtime
 * stand-in (stubs/native) creates as ExcelObjectServer. Mono reaches such objects through a proxy
 * that passes calls but not fields, so what one reads of another is a property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
        bool DisplayAlerts { [DispId(343)] get; [DispId(343)] set; }
        [DispId(302)]
        void Quit();
    }

    public interface Workbook
    {
        Sheets Worksheets { [DispId(494)] get; }
    }

    public partial interface Workbooks
    {
        [DispId(1923)]
        Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename);
    }

    public partial interface Sheets
    {
        [DispId(181)]
        object Add([In, Optional] object Before, [In, Optional] object After);
        int Count { [DispId(118)] get; }
    }

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet : _Worksheet
    {
        XlSheetVisibility Visible { [DispId(558)] get; [DispId(558)] set; }
        [DispId(304)]
        void Activate();
        /// <summary>The sheet's cells, as 039 reaches them: by their indexer, late bound.</summary>
        new dynamic Cells { [DispId(238)] get; }
        /// <summary>The sheet's cells, whose indexer also takes two A1 addresses.</summary>
        dynamic Range { [DispId(197)] get; }
    }

    public partial interface Range
    {
        object Value { [DispId(6)] get; }
        Hyperlinks Hyperlinks { [DispId(1393)] get; }
        Borders Borders { [DispId(435)] get; }
        [DispId(1067)]
        object BorderAround([In, Optional] object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, [In, Optional] object Color);
        [DispId(551)]
        object Copy([In, Optional] object Destination);
        [DispId(1928)]
        object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, [In, Optional] object SkipBlanks, [In, Optional] object Transpose);
    }

    public interface Hyperlinks
    {
        [DispId(181)]
        object Add(object Anchor, string Address, [In, Optional] object SubAddress, [In, Optional] object ScreenTip, [In, Optional] object TextToDisplay);
    }

    public interface Borders
    {
        Border this[XlBordersIndex Index] { [DispId(170)] get; }
        object Color { [DispId(99)] get; [DispId(99)] set; }
    }

    public interface Border
    {
        object LineStyle { [DispId(119)] get; [DispId(119)] set; }
    }

    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlMedium = -4138 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
    public enum XlPasteType { xlPasteColumnWidths = 8, xlPasteAll = -4104 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }

    public interface Font
    {
        object Bold { get; set; }
        object Name { get; set; }
    }

    public interface Interior
    {
        object Color { get; set; }
    }

    [ComImport, Guid("6A0E3C52-81D4-4B7A-9F26-3E5B8C1D7A90")]
    public class ExcelObjectCoClass
    {
    }

    [ComVisible(true), Guid("6A0E3C52-81D4-4B7A-9F26-3E5B8C1D7A90"), ClassInterface(ClassInterfaceType.None)]
    public class ExcelObjectServer
    {
    }

    public class ApplicationClass : ExcelObjectCoClass, Application
    {
        private readonly WorkbooksClass m_books = new WorkbooksClass();
        private bool m_visible;

        public Application Application { get { return this; } }
        public Range Cells { get { return ActiveSheet.Cells; } }
        Range _Application.this[object Cell1, object Cell2] { get { return ActiveSheet.Cells.get_Range(Cell1, Cell2); } }
        public Workbooks Workbooks { get { return m_books; } }
        public Sheets Worksheets { get { return m_books.Active.Sheets; } }
        public XlWindowState WindowState { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        /// <summary>Closes the workbooks unsaved.</summary>
        public void Quit() { m_books.Clear(); }
        /// <summary>The stand-in has no window.</summary>
        public int Hwnd { get { return 0; } }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (value && m_books.Active != null)
                {
                    string file = Environment.GetEnvironmentVariable("EXCEL_STANDIN_FILE");
                    m_books.Active.Save(string.IsNullOrEmpty(file) ? Path.Combine(Path.GetTempPath(), m_books.Active.Name + ".txt") : file);
                }
            }
        }

        private WorksheetClass ActiveSheet { get { return m_books.Active.Sheets.Active; } }
    }

    public class WorkbooksClass : ExcelObjectCoClass, Workbooks
    {
        private readonly List<WorkbookClass> m_books = new List<WorkbookClass>();
        private int m_count;

        internal WorkbookClass Active { get; private set; }

        /// <summary>A new workbook; given a template file saved by the stand-in, it starts with that file's sheets.</summary>
        public Workbook Add(object Template)
        {
            Active = new WorkbookClass("Book" + (++m_count));
            if (Template is string)
                Active.Load(File.ReadAllLines((string)Template));
            m_books.Add(Active);
            return Active;
        }

        /// <summary>Reads a workbook saved by the stand-in (see WorkbookClass.Save).</summary>
        public Workbook Open(string Filename)
        {
            Active = new WorkbookClass(Path.GetFileNameWithoutExtension(Filename));
            Active.Load(File.ReadAllLines(Filename));
            m_books.Add(Active);
            return Active;
        }

        public Workbook this[object Index]
        {
            get { return Index is string ? m_books.First(b => b.Name == (string)Index) : m_books[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator() { return m_books.GetEnumerator(); }

        internal void Clear()
        {
            m_books.Clear();
            Active = null;
        }
    }

    public class WorkbookClass : ExcelObjectCoClass, Workbook
    {
        internal SheetsClass Sheets { get; } = new SheetsClass();
        internal string Name { get; }

        public Sheets Worksheets { get { return Sheets; } }

        internal WorkbookClass(string name)
        {
            Name = name;
            Sheets.Add(new WorksheetClass(Sheets, "Sheet1"));
        }

        /// <summary>Writes each sheet's used cells, tab separated, one line a row.</summary>
        internal void Save(string file)
        {
            StringBuilder text = new StringBuilder();
            foreach (WorksheetClass sheet in Sheets)
            {
                if (Sheets.Count > 1)
                {
                    text.AppendLine("[" + sheet.Name + "]" + (sheet.Visible == XlSheetVisibility.xlSheetVisible ? "" : " hidden"));
                }
                foreach (object[] row in sheet.UsedRows())
                {
                    text.AppendLine(string.Join("\t", row.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
                }
            }
            File.WriteAllText(file, text.ToString());
        }

        /// <summary>Takes the sheets and cells of the lines Save writes; rows before a [Name] line go to Sheet1.</summary>
        internal void Load(string[] lines)
        {
            WorksheetClass sheet = Sheets.Active;
            int row = 0;
            foreach (string line in lines)
            {
                Match header = Regex.Match(line, @"^\[(.+)\]( hidden)?$");
                if (header.Success)
                {
                    if (sheet.Name == "Sheet1" && sheet.Values.Count == 0) { Sheets.Remove(sheet); }
                    sheet = (WorksheetClass)Sheets.Add(Type.Missing, Sheets.Count == 0 ? Type.Missing : Sheets[Sheets.Count]);
                    sheet.Name = header.Groups[1].Value;
                    if (header.Groups[2].Success) { sheet.Visible = XlSheetVisibility.xlSheetHidden; }
                    row = 0;
                    continue;
                }
                string[] values = line.Split('\t');
                row++;
                for (int c = 0; c < values.Length; c++)
                {
                    if (values[c].Length > 0) { sheet.Values[Tuple.Create(row, c + 1)] = values[c]; }
                }
            }
            Sheets.Active = Sheets.Cast<WorksheetClass>().First();
        }
    }

    public class SheetsClass : ExcelObjectCoClass, Sheets
    {
        private readonly List<WorksheetClass> m_sheets = new List<WorksheetClass>();

        internal WorksheetClass Active { get; set; }

        internal void Add(WorksheetClass sheet)
        {
            m_sheets.Add(sheet);
            if (Active == null) { Active = sheet; }
        }

        internal void Remove(WorksheetClass sheet)
        {
            m_sheets.Remove(sheet);
            if (Active == sheet) { Active = null; }
        }

        public int Count { get { return m_sheets.Count; } }

        /// <summary>A new sheet SheetN before Before, else after After, else before the active sheet; it becomes the active one.</summary>
        public object Add(object Before, object After)
        {
            WorksheetClass sheet = new WorksheetClass(this, "Sheet" + (m_sheets.Count + 1));
            int index = Before is WorksheetClass ? m_sheets.IndexOf((WorksheetClass)Before)
                      : After is WorksheetClass ? m_sheets.IndexOf((WorksheetClass)After) + 1
                      : Active == null ? 0 : m_sheets.IndexOf(Active);
            m_sheets.Insert(index, sheet);
            Active = sheet;
            return sheet;
        }

        public object this[object Index]
        {
            get { return Index is string ? m_sheets.First(s => s.Name == (string)Index) : m_sheets[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator() { return m_sheets.GetEnumerator(); }
    }

    public class WorksheetClass : ExcelObjectCoClass, Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        private readonly SheetsClass m_sheets;
        internal Dictionary<Tuple<int, int>, object> Values { get; } = new Dictionary<Tuple<int, int>, object>();
        internal Range Selection { get; set; }
        /// <summary>Hyperlinks by their anchor cell: the address and the place in the workbook they lead to.</summary>
        internal Dictionary<Tuple<int, int>, Tuple<string, string>> Links { get; } = new Dictionary<Tuple<int, int>, Tuple<string, string>>();

        internal WorksheetClass(SheetsClass sheets, string name)
        {
            m_sheets = sheets;
            Name = name;
        }

        public string Name { get; set; }
        public Range Cells { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns); } }
        dynamic Worksheet.Cells { get { return Cells; } }
        public Range Columns { get { return Cells; } }
        public dynamic Range { get { return Cells; } }
        public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;
        public void Select(object Replace) { m_sheets.Active = this; }
        public void Activate() { m_sheets.Active = this; }

        public void PrintPreview(object EnableChanges)
        {
            throw new NotSupportedException("The Excel stand-in has no print preview.");
        }

        public void Paste(object Destination, object Link)
        {
            throw new NotSupportedException("The Excel stand-in has no clipboard paste.");
        }

        /// <summary>Rows 1 to the last used row, each with columns 1 to the last used column.</summary>
        internal IEnumerable<object[]> UsedRows()
        {
            int rows = Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int columns = Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            for (int r = 1; r <= rows; r++)
            {
                object[] row = new object[columns];
                for (int c = 1; c <= columns; c++)
                {
                    object value;
                    Values.TryGetValue(Tuple.Create(r, c), out value);
                    row[c - 1] = value;
                }
                yield return row;
            }
        }
    }

    /// <summary>A rectangle of one sheet's cells, rows R1..R2 and columns C1..C2, counted from 1.</summary>
    public class RangeClass : Range, Font, Interior, Hyperlinks, Borders
    {
        /// <summary>The range that Copy put on the clipboard.</summary>
        private static RangeClass s_clipboard;
        private readonly WorksheetClass m_sheet;
        private readonly int m_r1, m_c1, m_r2, m_c2;
        private readonly Dictionary<XlBordersIndex, BorderClass> m_borders = new Dictionary<XlBordersIndex, BorderClass>();
        private BorderClass m_around;

        internal RangeClass(WorksheetClass sheet, int r1, int c1, int r2, int c2)
        {
            m_sheet = sheet;
            m_r1 = r1; m_c1 = c1; m_r2 = r2; m_c2 = c2;
        }

        /// <summary>A cell by row and column (number or letters), or the rectangle between two A1 addresses.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return RowIndex is string && !Regex.IsMatch((string)RowIndex, "^[0-9]+$") ? get_Range(RowIndex, ColumnIndex) : Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).set_Value(Type.Missing, value); }
        }

        public Range EntireColumn { get { return new RangeClass(m_sheet, 1, m_c1, WorksheetClass.MaxRows, m_c2); } }

        /// <summary>Cell1 and Cell2 are ranges or A1 addresses, counted from this range's corner.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            RangeClass first = Corner(Cell1);
            RangeClass last = Cell2 == null || Cell2 is Missing ? first : Corner(Cell2);
            return new RangeClass(m_sheet, Math.Min(first.m_r1, last.m_r1), Math.Min(first.m_c1, last.m_c1),
                                  Math.Max(first.m_r2, last.m_r2), Math.Max(first.m_c2, last.m_c2));
        }

        public object get_Value(object RangeValueDataType)
        {
            if (m_r1 == m_r2 && m_c1 == m_c2) { return ValueAt(m_r1, m_c1); }
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { m_r2 - m_r1 + 1, m_c2 - m_c1 + 1 }, new[] { 1, 1 });
            for (int r = m_r1; r <= m_r2; r++)
                for (int c = m_c1; c <= m_c2; c++)
                    values[r - m_r1 + 1, c - m_c1 + 1] = ValueAt(r, c);
            return values;
        }

        /// <summary>A single value goes to every cell of the range.</summary>
        public void set_Value(object RangeValueDataType, object value)
        {
            for (int r = m_r1; r <= m_r2; r++)
                for (int c = m_c1; c <= m_c2; c++)
                    m_sheet.Values[Tuple.Create(r, c)] = value;
        }

        public object Select() { m_sheet.Selection = this; return true; }
        /// <summary>No fonts are measured here: the columns keep their widths.</summary>
        public object AutoFit() { return true; }
        public object ColumnWidth { get; set; } = 8.43;
        public object RowHeight { get; set; } = 15.0;
        public object Width { get { return (m_c2 - m_c1 + 1) * Convert.ToDouble(ColumnWidth) * 5.7; } }
        public object VerticalAlignment { get; set; }
        public object HorizontalAlignment { get; set; }
        public object WrapText { get; set; } = false;
        public Font Font { get { return this; } }
        public Interior Interior { get { return this; } }
        object Font.Bold { get; set; } = false;
        object Font.Name { get; set; } = "Calibri";
        object Interior.Color { get; set; }
        public object Value { get { return get_Value(Type.Missing); } }
        public Hyperlinks Hyperlinks { get { return this; } }
        public Borders Borders { get { return this; } }
        object Borders.Color { get; set; }

        /// <summary>Links the anchor's first cell to Address and SubAddress; TextToDisplay becomes the cell's text.</summary>
        object Hyperlinks.Add(object Anchor, string Address, object SubAddress, object ScreenTip, object TextToDisplay)
        {
            RangeClass anchor = (RangeClass)Anchor;
            anchor.m_sheet.Links[Tuple.Create(anchor.m_r1, anchor.m_c1)] = Tuple.Create(Address, SubAddress as string);
            if (TextToDisplay is string) { anchor.m_sheet.Values[Tuple.Create(anchor.m_r1, anchor.m_c1)] = TextToDisplay; }
            return Anchor;
        }

        Border Borders.this[XlBordersIndex Index]
        {
            get
            {
                BorderClass border;
                if (!m_borders.TryGetValue(Index, out border)) { m_borders[Index] = border = new BorderClass(); }
                return border;
            }
        }

        public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            m_around = new BorderClass { LineStyle = LineStyle, Weight = Weight, Color = Color };
            return true;
        }

        public object Copy(object Destination)
        {
            s_clipboard = this;
            return true;
        }

        /// <summary>xlPasteAll copies the clipboard's values from this range's first cell on; the stand-in
        /// keeps no widths by column, so xlPasteColumnWidths leaves them.</summary>
        public object PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks, object Transpose)
        {
            if (Paste == XlPasteType.xlPasteAll)
            {
                for (int r = s_clipboard.m_r1; r <= s_clipboard.m_r2; r++)
                    for (int c = s_clipboard.m_c1; c <= s_clipboard.m_c2; c++)
                    {
                        object value = s_clipboard.ValueAt(r, c);
                        if (value != null) { m_sheet.Values[Tuple.Create(m_r1 + r - s_clipboard.m_r1, m_c1 + c - s_clipboard.m_c1)] = value; }
                    }
            }
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = m_r1; r <= m_r2; r++)
                for (int c = m_c1; c <= m_c2; c++)
                    yield return new RangeClass(m_sheet, r, c, r, c);
        }

        private object ValueAt(int r, int c)
        {
            object value;
            m_sheet.Values.TryGetValue(Tuple.Create(r, c), out value);
            return value;
        }

        private RangeClass Cell(object RowIndex, object ColumnIndex)
        {
            int r = m_r1 + Convert.ToInt32(RowIndex) - 1;
            int c = m_c1 + (ColumnIndex is string && !Regex.IsMatch((string)ColumnIndex, "^[0-9]+$") ? ColumnNumber((string)ColumnIndex) : Convert.ToInt32(ColumnIndex)) - 1;
            return new RangeClass(m_sheet, r, c, r, c);
        }

        private RangeClass Corner(object cell)
        {
            RangeClass range = cell as RangeClass;
            if (range != null) { return range; }
            Match m = Regex.Match(Convert.ToString(cell).Replace("$", ""), "^([A-Za-z]+)([0-9]+)$");
            if (!m.Success) { throw new ArgumentException("Not a cell address: " + cell); }
            return Cell(int.Parse(m.Groups[2].Value), ColumnNumber(m.Groups[1].Value));
        }

        private static int ColumnNumber(string letters)
        {
            return letters.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
        }
    }

    public class BorderClass : Border
    {
        public object LineStyle { get; set; }
        internal XlBorderWeight Weight;
        internal object Color;
    }
}
