/*
 * Stand-in for the native 2D drawing engine: a document's sheet window. The stand-in shows no
 * window; each document has one window object all the same, which the application gives as its
 * active window while the document is active: its active sheet is the document's, its selected
 * sheets are a list kept here (the active sheet when none was selected), its zoom is relative to
 * its active sheet's size, model and window points convert at that zoom, and its backdrop keeps the
 * grid settings (grid snap).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineDocument
    {
        private EngineSheetWindow m_oWindow;

        /// <summary>The document's one sheet window.</summary>
        internal EngineSheetWindow Window { get { return m_oWindow ?? (m_oWindow = new EngineSheetWindow(this)); } }
    }

    public partial class EngineSheetWindow : EngineObject, SheetWindow, SelectedSheets
    {
        private readonly List<EngineSheet> m_oSelected = new List<EngineSheet>();

        internal EngineSheetWindow(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        /// <summary>The selected sheets that the document still holds, or its active sheet.</summary>
        private List<EngineSheet> Selected
        {
            get
            {
                List<EngineSheet> sheets = m_oSelected.Where(s => ((EngineSheets)Doc.Sheets).Items.Contains(s)).ToList();
                return sheets.Count > 0 || Doc.ActiveSheet == null ? sheets : new List<EngineSheet> { (EngineSheet)Doc.ActiveSheet };
            }
        }

        /// <summary>The window's key in its document: the document has one window.</summary>
        internal override string RoadMap { get { return "W"; } }
        public object Application { get { return App; } }
        public Document Parent { get { return Doc; } }
        public ObjectType Type { get { return ObjectType.igSheetWindow; } }
        /// <summary>Whether placed points snap to the grid (the backdrop's setting).</summary>
        internal bool GridSnapTo { get; set; }
        internal bool GridDisplay { get; set; }
        /// <summary>The window's backdrop: a new object each time, as its callers release each one they get.</summary>
        public Backdrop Backdrop { get { return new EngineBackdrop(this); } }
        public Sheet ActiveSheet { get { return Doc.ActiveSheet; } set { value.Activate(); } }
        public Section ActiveSection { get { return Doc.ActiveSection; } set { throw Unused(); } }
        public SelectedSheets SelectedSheets { get { return (SelectedSheets)Com; } }

        public void SelectSheet(Sheet sheet, bool bReplace)
        {
            if (bReplace)
            {
                m_oSelected.Clear();
            }
            m_oSelected.Add((EngineSheet)((EngineObject)sheet).Self);
        }

        public void DeselectSheet(Sheet sheet)
        {
            m_oSelected.Remove((EngineSheet)((EngineObject)sheet).Self);
        }

        public void Activate()
        {
            Doc.Activate();
        }

        /// <summary>Shows the area: at zoom 1 the window shows its active sheet's size, so the zoom is the largest at which the area fits.</summary>
        public void ZoomArea2(double worldX1, double worldY1, double worldX2, double worldY2, object padding)
        {
            SheetSetup setup = Doc.ActiveSheet.SheetSetup;
            Zoom = System.Math.Min(setup.SheetWidth / System.Math.Abs(worldX2 - worldX1), setup.SheetHeight / System.Math.Abs(worldY2 - worldY1));
        }

        public double Zoom { get; set; } = 1;

        /// <summary>The window's size in pixels: the stand-in shows none, so a fixed one.</summary>
        internal const int UsableWidthPixels = 1000;
        public int UsableHeight { get { return 750; } }

        /// <summary>
        /// Pixels a model unit: at zoom 1 the window's width shows its active sheet's width (100 units
        /// when the sheet's size isn't set). The sheet's (0, 0) is at the window's lower left corner, and
        /// window y runs down; the window is at the screen's corner, so device and window points are one.
        /// </summary>
        private double Scale
        {
            get
            {
                double width = Doc.ActiveSheet.SheetSetup.SheetWidth;
                return Zoom * UsableWidthPixels / (width > 0 ? width : 100);
            }
        }

        public void ModelToWindow(double modelX, double modelY, out int windowX, out int windowY)
        {
            windowX = (int)Math.Round(modelX * Scale);
            windowY = (int)Math.Round(UsableHeight - modelY * Scale);
        }

        public void WindowToModel(int windowX, int windowY, out double modelX, out double modelY)
        {
            modelX = windowX / Scale;
            modelY = (UsableHeight - windowY) / Scale;
        }

        public void ModelToDevice(double modelX, double modelY, out int deviceX, out int deviceY) { ModelToWindow(modelX, modelY, out deviceX, out deviceY); }
        public void DeviceToModel(int deviceX, int deviceY, out double modelX, out double modelY) { WindowToModel(deviceX, deviceY, out modelX, out modelY); }

        // The window's selected sheets, as the engine's collection of them.
        SheetWindow SelectedSheets.Parent { get { return (SheetWindow)Com; } set { throw Unused(); } }
        object SelectedSheets.Application { get { return App; } set { throw Unused(); } }
        public int Count { get { return Selected.Count; } set { throw Unused(); } }
        public Sheet this[object index] { get { return (Sheet)Selected[System.Convert.ToInt32(index) - 1].Com; } }
        public Sheet get__Item(object index) { return this[index]; }
        public IEnumerator GetEnumerator() { return Selected.Select(s => s.Com).GetEnumerator(); }
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
    }

    /// <summary>A sheet window's backdrop: the grid's settings, which the window keeps.</summary>
    public partial class EngineBackdrop : EngineObject, Backdrop
    {
        private readonly EngineSheetWindow m_oWindow;

        internal EngineBackdrop(EngineSheetWindow window)
        {
            App = window.App;
            Doc = window.Doc;
            m_oWindow = window;
        }

        internal override string RoadMap { get { return "W B"; } }
        public bool GridSnapTo { get { return m_oWindow.GridSnapTo; } set { m_oWindow.GridSnapTo = value; } }
        public bool GridDisplay { get { return m_oWindow.GridDisplay; } set { m_oWindow.GridDisplay = value; } }
    }

    // The members that no job calls: each throws NotImplementedException (as in Unused.cs).
    public partial class EngineSheetWindow
    {
        public void ActivateNext() { throw Unused(); }
        public void ActivatePrevious() { throw Unused(); }
        public void Close(bool saveDocumentFlag, string fileName, object unused) { throw Unused(); }
        public void FindClosestSnapPoint(double xViewIn, double yViewIn, out double xModelOut, out double yModelOut) { throw Unused(); }
        public void Fit() { throw Unused(); }
        public string get_Key(bool recurseFlag) { throw Unused(); }
        public void GetOrigin(out double x, out double y) { throw Unused(); }
        public void Pan(int x, int y) { throw Unused(); }
        public void Paste() { throw Unused(); }
        public void PrintOut() { throw Unused(); }
        public void Repaint() { throw Unused(); }
        public void RestorePreviousView() { throw Unused(); }
        public void SetOrigin(double x, double y) { throw Unused(); }
        public void StoreAsPreviousView() { throw Unused(); }
        public void ZoomArea(int windowX1, int windowY1, int windowX2, int windowY2) { throw Unused(); }
        public string Caption { get { throw Unused(); } set { throw Unused(); } }
        public bool ColorAbsolute { get { throw Unused(); } set { throw Unused(); } }
        public DialogBars DialogBars { get { throw Unused(); } }
        public bool DisplayAsPrinted { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayHScroll { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplaySectionTabs { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplaySheetTabs { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayVScroll { get { throw Unused(); } set { throw Unused(); } }
        public ViewEvents EventObject { get { throw Unused(); } }
        public int Height { get { throw Unused(); } set { throw Unused(); } }
        public int HWnd { get { throw Unused(); } }
        public int index { get { throw Unused(); } }
        public int Left { get { throw Unused(); } set { throw Unused(); } }
        public double SectionTabRatio { get { throw Unused(); } set { throw Unused(); } }
        public double SheetTabRatio { get { throw Unused(); } set { throw Unused(); } }
        public short SmallTolerance { get { throw Unused(); } set { throw Unused(); } }
        public int Top { get { throw Unused(); } set { throw Unused(); } }
        public bool TransparentDisplay { get { throw Unused(); } set { throw Unused(); } }
        public int UsableWidth { get { throw Unused(); } }
        public bool Visible { get { throw Unused(); } set { throw Unused(); } }
        public int Width { get { throw Unused(); } set { throw Unused(); } }
        public WindowStateConstants WindowState { get { throw Unused(); } set { throw Unused(); } }
    }

    public partial class EngineBackdrop
    {
        public int GetGridColor() { throw Unused(); }
        public ColorConstants CustomSheetColor { get { throw Unused(); } set { throw Unused(); } }
        public DynamicGridSpacingConstants DynamicGridSpacing { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants GridColor { get { throw Unused(); } set { throw Unused(); } }
        public GridTypeConstants GridType { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants MarginColor { get { throw Unused(); } set { throw Unused(); } }
        public bool MarginDisplay { get { throw Unused(); } set { throw Unused(); } }
        public bool OutlineDisplay { get { throw Unused(); } set { throw Unused(); } }
        public bool SnapPointIndicator { get { throw Unused(); } set { throw Unused(); } }
        public int StaticGridIndexCount { get { throw Unused(); } set { throw Unused(); } }
        public double StaticGridSpacing { get { throw Unused(); } set { throw Unused(); } }
        public ObjectType Type { get { throw Unused(); } set { throw Unused(); } }
        public bool UseCustomSheetColor { get { throw Unused(); } set { throw Unused(); } }
        public bool UseOutlineDuringFit { get { throw Unused(); } set { throw Unused(); } }
    }
}
