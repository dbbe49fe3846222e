/*
 * Stand-in for the native 2D drawing engine: a document's sheet window (the view of its active
 * sheet, with an origin and a zoom that map window pixels to model metres; no window is drawn),
 * the fonts the application offers (the machine's installed font families) and a sheet's setup
 * (paper size, units and margins, kept with the sheet).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The active document's window, or null with no document open.</summary>
        public object ActiveWindow { get { return m_oDocuments.Active == null ? null : m_oDocuments.Active.Window; } }
        public Fonts Fonts { get { return new EngineFonts(this); } }
    }

    public partial class EngineDocument
    {
        private EngineSheetWindow m_oWindow;

        internal EngineSheetWindow Window { get { return m_oWindow ?? (m_oWindow = new EngineSheetWindow(this)); } }
    }

    public partial class EngineSheet
    {
        private EngineSheetSetup m_oSheetSetup;

        public SheetSetup SheetSetup { get { return m_oSheetSetup ?? (m_oSheetSetup = new EngineSheetSetup(this)); } }
    }

    /// <summary>
    /// A document's window on its active sheet. Window pixels (96 a inch, y down from the top)
    /// map to model metres through the origin (the model point at the window's bottom left) and
    /// the zoom; the window's device coordinates are its window coordinates.
    /// </summary>
    public partial class EngineSheetWindow : EngineObject, SheetWindow
    {
        private const double PixelsPerMetre = 96 / 0.0254;
        private double m_dOriginX, m_dOriginY;

        internal EngineSheetWindow(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        public object Application { get { return App; } }
        public Document Parent { get { return Doc; } }
        public ObjectType Type { get { return ObjectType.igSheetWindow; } }
        public string Caption { get { return Doc.Name; } set { throw Unused(); } }
        public Sheet ActiveSheet { get { return Doc.ActiveSheet; } set { ((EngineSheets)Doc.Sheets).Active = (EngineSheet)value; } }
        public double Zoom { get; set; } = 1;
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;
        public int UsableWidth { get { return Width; } }
        public int UsableHeight { get { return Height; } }

        public void GetOrigin(out double x, out double y)
        {
            x = m_dOriginX;
            y = m_dOriginY;
        }

        public void SetOrigin(double x, double y)
        {
            m_dOriginX = x;
            m_dOriginY = y;
        }

        public void WindowToModel(int windowX, int windowY, out double modelX, out double modelY)
        {
            modelX = m_dOriginX + windowX / (PixelsPerMetre * Zoom);
            modelY = m_dOriginY + (Height - windowY) / (PixelsPerMetre * Zoom);
        }

        public void ModelToWindow(double modelX, double modelY, out int windowX, out int windowY)
        {
            windowX = (int)Math.Round((modelX - m_dOriginX) * PixelsPerMetre * Zoom);
            windowY = Height - (int)Math.Round((modelY - m_dOriginY) * PixelsPerMetre * Zoom);
        }

        public void DeviceToModel(int deviceX, int deviceY, out double modelX, out double modelY)
        {
            WindowToModel(deviceX, deviceY, out modelX, out modelY);
        }

        public void ModelToDevice(double modelX, double modelY, out int deviceX, out int deviceY)
        {
            ModelToWindow(modelX, modelY, out deviceX, out deviceY);
        }
    }

    /// <summary>The application's fonts: the font families installed on this machine, counted from 1.</summary>
    public partial class EngineFonts : EngineObject, Fonts
    {
        private readonly List<EngineFont> m_oItems;

        internal EngineFonts(EngineRADApplication app)
        {
            App = app;
            m_oItems = System.Drawing.FontFamily.Families.Select(f => new EngineFont { App = app, Name = f.Name }).ToList();
        }

        public int Count { get { return m_oItems.Count; } }
        public Font this[object index] { get { return index is string ? m_oItems.First(f => f.Name == (string)index) : m_oItems[Convert.ToInt32(index) - 1]; } }
    }

    public partial class EngineFont : EngineObject, Font
    {
        public string Name { get; internal set; }
    }

    /// <summary>A sheet's setup: its size, margins, paper units and scale, as set.</summary>
    public partial class EngineSheetSetup : EngineObject, SheetSetup
    {
        internal EngineSheetSetup(EngineSheet sheet)
        {
            App = sheet.App;
            Doc = sheet.Doc;
            OnSheet = sheet;
        }

        public object Application { get { return App; } }
        public Sheet Parent { get { return OnSheet; } }
        public ObjectType Type { get { return ObjectType.igSheetSetup; } }
        public PaperUnitConstants PaperUnits { get; set; }
        public PrecisionConstants PaperUnitsPrecision { get; set; }
        public PaperSizeConstants SheetSizeOption { get; set; }
        public double SheetWidth { get; set; }
        public double SheetHeight { get; set; }
        public double TopMargin { get; set; }
        public double BottomMargin { get; set; }
        public double LeftMargin { get; set; }
        public double RightMargin { get; set; }
        public int FirstPageNumber { get; set; } = 1;
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineFont
    {
        public FontTypeConstants Type { get { throw Unused(); } }
    }

    public partial class EngineSheetSetup
    {
        public void GetModelSpaceOriginOffset(ref double xOffset, ref double yOffset) { throw Unused(); }
        public void GetScale(ref double paperRatioComponent, ref double modelRatioComponent) { throw Unused(); }
        public double GetScaleFactor { get { throw Unused(); } set { throw Unused(); } }
        public void SaveDefaults() { throw Unused(); }
        public PaperToModelScaleConstants ScaleOption { get { throw Unused(); } set { throw Unused(); } }
        public void SetModelSpaceOriginOffset(double xOffset, double yOffset) { throw Unused(); }
        public void SetScale(double paperRatioComponent, double modelRatioComponent) { throw Unused(); }
    }

    public partial class EngineSheetWindow
    {
        public void Activate() { throw Unused(); }
        public void ActivateNext() { throw Unused(); }
        public void ActivatePrevious() { throw Unused(); }
        public Section ActiveSection { get { throw Unused(); } set { throw Unused(); } }
        public Backdrop Backdrop { get { throw Unused(); } }
        public void Close(bool saveDocumentFlag, string fileName, object unused) { throw Unused(); }
        public bool ColorAbsolute { get { throw Unused(); } set { throw Unused(); } }
        public void DeselectSheet(Sheet sheet) { throw Unused(); }
        public DialogBars DialogBars { get { throw Unused(); } }
        public bool DisplayAsPrinted { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayHScroll { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplaySectionTabs { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplaySheetTabs { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayVScroll { get { throw Unused(); } set { throw Unused(); } }
        public ViewEvents EventObject { get { throw Unused(); } }
        public void FindClosestSnapPoint(double xViewIn, double yViewIn, out double xModelOut, out double yModelOut) { throw Unused(); }
        public void Fit() { throw Unused(); }
        public string get_Key(bool recurseFlag) { throw Unused(); }
        public int HWnd { get { throw Unused(); } }
        public int index { get { throw Unused(); } }
        public int Left { get { throw Unused(); } set { throw Unused(); } }
        public void Pan(int x, int y) { throw Unused(); }
        public void Paste() { throw Unused(); }
        public void PrintOut() { throw Unused(); }
        public void Repaint() { throw Unused(); }
        public void RestorePreviousView() { throw Unused(); }
        public double SectionTabRatio { get { throw Unused(); } set { throw Unused(); } }
        public SelectedSheets SelectedSheets { get { throw Unused(); } }
        public void SelectSheet(Sheet sheet, bool bReplace) { throw Unused(); }
        public double SheetTabRatio { get { throw Unused(); } set { throw Unused(); } }
        public short SmallTolerance { get { throw Unused(); } set { throw Unused(); } }
        public void StoreAsPreviousView() { throw Unused(); }
        public int Top { get { throw Unused(); } set { throw Unused(); } }
        public bool TransparentDisplay { get { throw Unused(); } set { throw Unused(); } }
        public bool Visible { get { throw Unused(); } set { throw Unused(); } }
        public WindowStateConstants WindowState { get { throw Unused(); } set { throw Unused(); } }
        public void ZoomArea(int windowX1, int windowY1, int windowX2, int windowY2) { throw Unused(); }
        public void ZoomArea2(double worldX1, double worldY1, double worldX2, double worldY2, object padding) { throw Unused(); }
    }
}
