// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// PointStyle, PointStyles, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface PointStyle
    {
        object Application { get; }
        object CopyGraphicToSheet(Sheet comSheet);
        global::stdole.StdPicture GetPreview(int width, int height);
        global::stdole.StdPicture GetPreviewEx(int intWidth, int intHeight, ColorConstants arg3);
        object Graphic { get; set; }
        string InferredName { get; }
        bool IsEditable { get; }
        bool IsGivenStyleUsed(object comRadObj);
        bool IsInternal { get; }
        bool IsStyleUsed { get; }
        string Key { get; }
        string Notes { get; set; }
        Document Parent { get; }
        void Rename(string strNewName);
        int SetIsEditable(bool flag);
        string StyleName { get; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface PointStyles
    {
        PointStyle Add(string sNewStyleName, object ograph);
        object Application { get; }
        int Count { get; }
        object get_Item(string sStyleName);
        PointStyle Import(string strName);
        void Remove(string strStyleName);
        PointStyle this[object index] { get; }
    }
}
