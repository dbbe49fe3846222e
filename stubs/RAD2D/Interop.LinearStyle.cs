// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// LinearStyle, LinearStyles: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface LinearStyle
    {
        int AddStyleComponent();
        object Application { get; }
        LinearStyle BaseStyle { get; }
        string BaseStyleName { get; }
        ColorConstants Color { get; set; }
        bool ColorLock { get; set; }
        CrossoverOrientationConstants CrossoverOrientation { get; set; }
        DashCapTypeConstants DashCap { get; set; }
        string DashType { get; set; }
        void DeleteStyleComponent(int iStyleComponentIndex);
        string Description { get; }
        void DisconnectBaseStyle();
        bool DoNotPrint { get; set; }
        EndCapTypeConstants EndCap { get; set; }
        PointStyle EndTerminator { get; set; }
        stdole.StdPicture GetPreview(int width, int height);
        stdole.StdPicture GetPreviewEx(int width, int height, ColorConstants lngRGBValue);
        string InferredName { get; }
        bool IsEditable { get; }
        bool IsInternal { get; }
        bool IsStyleUsed { get; }
        JoinTypeConstants Join { get; set; }
        string Key { get; }
        string Name { get; }
        string Notes { get; set; }
        double Offset { get; set; }
        Document Parent { get; }
        LinearPattern Pattern { get; set; }
        void Rename(string newName);
        PointStyle StartTerminator { get; set; }
        int StyleComponentCount { get; }
        int StyleComponentIndex { get; set; }
        string StyleName { get; }
        int Transparency { get; set; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
        double Width { get; set; }
        bool WidthLock { get; set; }
    }

    public partial interface LinearStyles
    {
        LinearStyle ActiveStyle { get; set; }
        LinearStyle Add(string strNewStyleName, string strBaseStyleName);
        object Application { get; }
        int Count { get; }
        object get_Item(string m_sStyleName);
        LinearStyle Import(string sName, bool bOverride = false);
        void Remove(string strIndex);
        LinearStyle this[object index] { get; }
    }
}
