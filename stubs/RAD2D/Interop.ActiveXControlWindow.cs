// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// ActiveXControlWindow: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface ActiveXControlWindow
    {
        void Activate();
        void ActivateNext();
        void ActivatePrevious();
        object Application { get; }
        string Caption { get; set; }
        void Close();
        ViewEvents EventObject { get; }
        bool get_IsAttributeSetPresent(string strName);
        string get_Key(bool recurseFlag);
        int Height { get; set; }
        int index { get; }
        int Left { get; set; }
        Document Parent { get; }
        void Repaint();
        int Top { get; set; }
        int UsableHeight { get; set; }
        int UsableWidth { get; set; }
        bool Visible { get; set; }
        int Width { get; set; }
        WindowStateConstants WindowState { get; set; }
    }
}
