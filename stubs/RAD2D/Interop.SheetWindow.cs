// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// SheetWindow, Windows, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface SheetWindow
    {
        void Activate();
        void ActivateNext();
        void ActivatePrevious();
        Section ActiveSection { get; set; }
        Sheet ActiveSheet { get; set; }
        object Application { get; }
        Backdrop Backdrop { get; }
        string Caption { get; set; }
        void Close(bool saveDocumentFlag, string fileName, object unused);
        bool ColorAbsolute { get; set; }
        void DeselectSheet(Sheet sheet);
        void DeviceToModel(int deviceX, int deviceY, out double modelX, out double modelY);
        DialogBars DialogBars { get; }
        bool DisplayAsPrinted { get; set; }
        bool DisplayHScroll { get; set; }
        bool DisplaySectionTabs { get; set; }
        bool DisplaySheetTabs { get; set; }
        bool DisplayVScroll { get; set; }
        ViewEvents EventObject { get; }
        void FindClosestSnapPoint(double xViewIn, double yViewIn, out double xModelOut, out double yModelOut);
        void Fit();
        string get_Key(bool recurseFlag);
        void GetOrigin(out double x, out double y);
        int Height { get; set; }
        int HWnd { get; }
        int index { get; }
        int Left { get; set; }
        void ModelToDevice(double modelX, double modelY, out int deviceX, out int deviceY);
        void ModelToWindow(double modelX, double modelY, out int windowX, out int windowY);
        void Pan(int x, int y);
        Document Parent { get; }
        void Paste();
        void PrintOut();
        void Repaint();
        void RestorePreviousView();
        double SectionTabRatio { get; set; }
        SelectedSheets SelectedSheets { get; }
        void SelectSheet(Sheet sheet, bool bReplace);
        void SetOrigin(double x, double y);
        double SheetTabRatio { get; set; }
        short SmallTolerance { get; set; }
        void StoreAsPreviousView();
        int Top { get; set; }
        bool TransparentDisplay { get; set; }
        ObjectType Type { get; }
        int UsableHeight { get; }
        int UsableWidth { get; }
        bool Visible { get; set; }
        int Width { get; set; }
        WindowStateConstants WindowState { get; set; }
        void WindowToModel(int windowX, int windowY, out double modelX, out double modelY);
        double Zoom { get; set; }
        void ZoomArea(int windowX1, int windowY1, int windowX2, int windowY2);
        void ZoomArea2(double worldX1, double worldY1, double worldX2, double worldY2, object padding);
    }

    public partial interface Windows
    {
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        object this[object index] { get; }
    }
}
