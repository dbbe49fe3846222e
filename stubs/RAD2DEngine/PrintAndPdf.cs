/*
 * Stand-in for the native 2D drawing engine (a renderer, not rebuilt): saving a copy of a document,
 * printing and PDF output. The stand-in draws nothing: a "PDF" it writes is a plain text file, a
 * header line with the resolution, colour mode and compression asked for, then each sheet saved to
 * it as a "page" line with the sheet's elements, one a line, as a document saves them (Engine.cs).
 * Its printer has no device: a print to a file appends the printed sheets to that file in the same
 * way, once per copy; a print to a device fails. Printer settings are saved to and loaded from the
 * application. Also here: activating a document and a sheet, and the screen-updating and
 * recalculation switches (the stand-in neither redraws nor recalculates).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The printer settings last saved (SaveSettings), which a printer loads (LoadSettings).</summary>
        internal Dictionary<string, object> PrinterSettings { get; set; } = new Dictionary<string, object>();

        public bool ScreenUpdating { get; set; } = true;
    }

    public partial class EngineDocument
    {
        private EnginePrinter m_oPrinter;

        /// <summary>The document's printer; one assigned to it gives it a printer of its own with the same settings.</summary>
        public Printer Printer { get { return m_oPrinter ?? (m_oPrinter = new EnginePrinter(this)); } set { m_oPrinter = new EnginePrinter(this, (EnginePrinter)value); } }

        /// <summary>Makes the document the application's active one.</summary>
        public void Activate()
        {
            ((EngineDocuments)App.Documents).Active = this;
        }

        public void CalculateOn() { }
        public void CalculateOff() { }

        /// <summary>Writes the document to the file as Save does, and keeps its own file name.</summary>
        public void SaveCopyAs(string Name, object OldApp, RadPlatformConstants OldAppRadPlatformVer)
        {
            string fullName = FullName;
            SaveAs(Name);
            FullName = fullName;
        }
    }

    public partial class EngineSheet
    {
        public void Activate()
        {
            ((EngineSheets)Doc.Sheets).Active = this;
        }

        /// <summary>The sheet as a page of a text file: its name, then its elements, one a line.</summary>
        internal void WritePage(string fileName)
        {
            File.AppendAllLines(fileName, new[] { "page " + Name }.Concat(Elements.Select(e => e.ToString())));
        }

        /// <summary>
        /// Adds the sheet as a page to the "PDF" file; a new file (or one not appended to) starts
        /// with the header line of the settings.
        /// </summary>
        public void SaveToPDF(string fileName, bool bookMarks, PDFResolutionConstants pDFResolutionConst, PDFColorModeConstants pDFColorModeConst, PDFJpegCompressionConstants pDFJpegCompressionConst, bool isAppend)
        {
            if (!isAppend || !File.Exists(fileName))
            {
                File.WriteAllText(fileName, string.Format(CultureInfo.InvariantCulture, "%PDF resolution {0} colormode {1} jpegcompression {2} bookmarks {3}\n",
                    (int)pDFResolutionConst, (int)pDFColorModeConst, (int)pDFJpegCompressionConst, bookMarks));
            }
            WritePage(fileName);
        }
    }

    /// <summary>A document's printer: its settings, and printing sheets to a file.</summary>
    public partial class EnginePrinter : EngineObject, Printer
    {
        private Dictionary<string, object> m_oSettings = new Dictionary<string, object>();

        internal EnginePrinter(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        internal EnginePrinter(EngineDocument document, EnginePrinter settingsOf) : this(document)
        {
            m_oSettings = new Dictionary<string, object>(((EnginePrinter)settingsOf.Self).m_oSettings);
        }

        private T Get<T>(string name, T otherwise)
        {
            object value;
            return m_oSettings.TryGetValue(name, out value) ? (T)value : otherwise;
        }

        public ObjectType Type { get { return ObjectType.igPrinter; } set { throw Unused(); } }
        public string DocumentName { get { return Get("DocumentName", Doc.Name); } set { m_oSettings["DocumentName"] = value; } }
        public string DeviceName { get { return Get("DeviceName", ""); } set { m_oSettings["DeviceName"] = value; } }
        public string DriverName { get { return Get("DriverName", ""); } set { m_oSettings["DriverName"] = value; } }
        public string PortName { get { return Get("PortName", ""); } set { m_oSettings["PortName"] = value; } }
        public string Comment { get { return Get("Comment", ""); } set { m_oSettings["Comment"] = value; } }
        public string Status { get { return Get("Status", ""); } set { m_oSettings["Status"] = value; } }
        public int PaperSize { get { return Get("PaperSize", 0); } set { m_oSettings["PaperSize"] = value; } }
        public int PaperOrientation { get { return Get("PaperOrientation", 0); } set { m_oSettings["PaperOrientation"] = value; } }
        public int Copies { get { return Get("Copies", 1); } set { m_oSettings["Copies"] = value; } }
        public bool Collate { get { return Get("Collate", false); } set { m_oSettings["Collate"] = value; } }
        public bool PrintToFile { get { return Get("PrintToFile", false); } set { m_oSettings["PrintToFile"] = value; } }
        public string PrintToFileName { get { return Get("PrintToFileName", ""); } set { m_oSettings["PrintToFileName"] = value; } }
        public bool PureBlackAndWhite { get { return Get("PureBlackAndWhite", false); } set { m_oSettings["PureBlackAndWhite"] = value; } }
        public bool BestFit { get { return Get("BestFit", false); } set { m_oSettings["BestFit"] = value; } }
        public bool Centered { get { return Get("Centered", false); } set { m_oSettings["Centered"] = value; } }
        public double Zoom { get { return Get("Zoom", 1.0); } set { m_oSettings["Zoom"] = value; } }
        public double XOffset { get { return Get("XOffset", 0.0); } set { m_oSettings["XOffset"] = value; } }
        public double YOffset { get { return Get("YOffset", 0.0); } set { m_oSettings["YOffset"] = value; } }

        public void SaveSettings()
        {
            App.PrinterSettings = new Dictionary<string, object>(m_oSettings);
        }

        public void LoadSettings()
        {
            m_oSettings = new Dictionary<string, object>(App.PrinterSettings);
        }

        /// <summary>Prints the sheet (by name or number from 1) to the print file, once per copy.</summary>
        public void PrintSheet(object index)
        {
            if (!PrintToFile || string.IsNullOrEmpty(PrintToFileName))
            {
                throw new COMException("The 2D engine stand-in has no printer device: print to a file.", unchecked((int)0x80004005));
            }
            EngineSheet sheet = (EngineSheet)Doc.Sheets[index];
            for (int copy = 0; copy < Copies; copy++)
            {
                ((EngineSheet)sheet.Self).WritePage(PrintToFileName);
            }
        }

        public void PrintAllSheets()
        {
            foreach (EngineSheet sheet in ((EngineSheets)Doc.Sheets).Items.ToList())
            {
                PrintSheet(sheet.Name);
            }
        }

        /// <summary>Prints the sheets selected in the document's window.</summary>
        public void PrintSelectedSheets()
        {
            foreach (EngineSheet sheet in Doc.Window)
            {
                PrintSheet(sheet.Name);
            }
        }
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EnginePrinter
    {
        public void DisplayPrintAreaDialog(int HWnd, double X1, double Y1, double X2, double Y2, ref int Result) { throw Unused(); }
        public void DisplayPropertiesDialog(int HWnd, ref int Result) { throw Unused(); }
        public void DisplaySettingsDialog(int HWnd, ref int Result) { throw Unused(); }
        public void GetSupportedPaperSizes(ref object PaperSizes, ref object PaperNames) { throw Unused(); }
        public void PrintArea(double X1, double Y1, double X2, double Y2) { throw Unused(); }
        public int hDC { get { throw Unused(); } set { throw Unused(); } }
        public bool PDFBookmarks { get { throw Unused(); } set { throw Unused(); } }
        public PDFColorModeConstants PDFColorMode { get { throw Unused(); } set { throw Unused(); } }
        public PDFJpegCompressionConstants PDFJpegCompression { get { throw Unused(); } set { throw Unused(); } }
        public int PDFPrinterHandle { get { throw Unused(); } set { throw Unused(); } }
        public PDFResolutionConstants PDFResolution { get { throw Unused(); } set { throw Unused(); } }
    }
}
