// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Category, Categories: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Category
    {
        object Application { get; }
        Commands Commands { get; }
        void Delete();
        bool Hide { get; set; }
        stdole.StdPicture LargeColorPictureStrip { get; set; }
        int LargeColorRID { get; set; }
        stdole.StdPicture LargeMonoPictureStrip { get; set; }
        int LargeMonoRID { get; set; }
        string Name { get; set; }
        object Parent { get; }
        stdole.StdPicture SmallColorPictureStrip { get; set; }
        int SmallColorRID { get; set; }
        stdole.StdPicture SmallMonoPictureStrip { get; set; }
        int SmallMonoRID { get; set; }
    }

    public partial interface Categories
    {
        Category Add(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount, string[] CmdNames, object ResourceDllName);
        object Application { get; }
        int Count { get; }
        Category get__Item(object index);
        object Parent { get; }
    }
}
