/*
 * Stand-in for Microsoft Excel and the parts of its interop types (Microsoft.Office.Interop.Excel)
 * that 049 does not declare itself: Application (created with new), Workbook, Font and Interior,
 * with a plain application behind 049's _Application, Workbooks, Sheets, _Worksheet and Range.
 * Excel itself is a whole program and is not here: the stand-in keeps each sheet's cells in memory;
 * where Excel would show its window (Visible = true) it saves the active workbook's cells, tab
 * separated, one line a row, to the file that the setting EXCEL_STANDIN_FILE asks for (else
 * BookN.txt in the temporary folder). Formats are kept on the range object they were set on.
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
    }

    public interface Workbook
    {
    }

    public interface Font
    {
        object Bold { get; set; }
    }

    public interface Interior
    {
        object Color { get; set; }
    }

    public class ApplicationClass : Application
    {
        private readonly WorkbooksClass m_books = new WorkbooksClass();
        private bool m_visible;

        public Application Application { get { return this; } }
        public Range Cells { get { return ActiveSheet.Cells; } }
        Range _Application.this[object Cell1, object Cell2] { get { return ActiveSheet.Cells.get_Range(Cell1, Cell2); } }
        public Workbooks Workbooks { get { return m_books; } }
        public Sheets Worksheets { get { return m_books.Active.Sheets; } }
        public XlWindowState WindowState { get; set; }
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

    public class WorkbooksClass : Workbooks
    {
        private readonly List<WorkbookClass> m_books = new List<WorkbookClass>();
        private int m_count;

        internal WorkbookClass Active { get; private set; }

        public Workbook Add(object Template)
        {
            Active = new WorkbookClass("Book" + (++m_count));
            m_books.Add(Active);
            return Active;
        }

        public Workbook this[object Index]
        {
            get { return Index is string ? m_books.First(b => b.Name == (string)Index) : m_books[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator() { return m_books.GetEnumerator(); }
    }

    public class WorkbookClass : Workbook
    {
        internal readonly SheetsClass Sheets = new SheetsClass();
        internal readonly string Name;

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
                foreach (object[] row in sheet.UsedRows())
                {
                    text.AppendLine(string.Join("\t", row.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
                }
            }
            File.WriteAllText(file, text.ToString());
        }
    }

    public class SheetsClass : Sheets
    {
        private readonly List<WorksheetClass> m_sheets = new List<WorksheetClass>();

        internal WorksheetClass Active { get; set; }

        internal void Add(WorksheetClass sheet)
        {
            m_sheets.Add(sheet);
            if (Active == null) { Active = sheet; }
        }

        public object this[object Index]
        {
            get { return Index is string ? m_sheets.First(s => s.Name == (string)Index) : m_sheets[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator() { return m_sheets.GetEnumerator(); }
    }

    public class WorksheetClass : _Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        private readonly SheetsClass m_sheets;
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal Range Selection;

        internal WorksheetClass(SheetsClass sheets, string name)
        {
            m_sheets = sheets;
            Name = name;
        }

        public string Name { get; set; }
        public Range Cells { get { return new RangeClass(this, 1, 1, MaxRows, MaxColumns); } }
        public Range Columns { get { return Cells; } }
        public void Select(object Replace) { m_sheets.Active = this; }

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
    public class RangeClass : Range, Font, Interior
    {
        private readonly WorksheetClass m_sheet;
        private readonly int m_r1, m_c1, m_r2, m_c2;

        internal RangeClass(WorksheetClass sheet, int r1, int c1, int r2, int c2)
        {
            m_sheet = sheet;
            m_r1 = r1; m_c1 = c1; m_r2 = r2; m_c2 = c2;
        }

        object Range.this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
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
        object Interior.Color { get; set; }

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
            int c = m_c1 + Convert.ToInt32(ColumnIndex) - 1;
            return new RangeClass(m_sheet, r, c, r, c);
        }

        private RangeClass Corner(object cell)
        {
            RangeClass range = cell as RangeClass;
            if (range != null) { return range; }
            Match m = Regex.Match(Convert.ToString(cell).Replace("$", ""), "^([A-Za-z]+)([0-9]+)$");
            if (!m.Success) { throw new ArgumentException("Not a cell address: " + cell); }
            int column = m.Groups[1].Value.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
            return Cell(int.Parse(m.Groups[2].Value), column);
        }
    }
}
