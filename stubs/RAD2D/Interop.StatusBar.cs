// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// StatusBar, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface StatusBar
    {
        object Application { get; }
        int CommandToIndex(StatusBarIDPredefinesConstants nID);
        StatusBarIDPredefinesConstants GetItemID(int intIndex);
        int GetPaneHeight(int intIndex);
        int GetPaneStyle(StatusBarStyles statusBarStyls);
        string GetPaneText(int intIndex);
        int GetPaneWidth(int intIndex);
        int GetPaneX(int intIndex);
        int GetPaneY(int intIndex);
        int Height { get; }
        bool IsFloating { get; }
        string Name { get; set; }
        int PaneCount { get; }
        void Reset();
        void SetIndicators(int[] intIndicators);
        void SetPaneInfo(int intIndex, StatusBarIDPredefinesConstants nID, StatusBarStyles nStyle, int intWidth);
        void SetPaneStyle(int intIndex, StatusBarStyles nStyle);
        bool SetPaneText(int intIndex, string strNewText, bool blnUpdate);
        ObjectType Type { get; }
        bool Visible { get; set; }
        int Width { get; }
        int x { get; }
        int y { get; }
    }
}
