// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// LayerGroup, LayerGroups: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface LayerGroup
    {
        void Add(Layer oComRadLay);
        int Count { get; }
        string Description { get; set; }
        bool Display { get; set; }
        ColorConstants DisplayColor { get; set; }
        string DisplayLineStyle { get; set; }
        double DisplayWidth { get; set; }
        bool Locate { get; set; }
        string Name { get; set; }
        void Remove(object index);
        object this[object index] { get; }
    }

    public partial interface LayerGroups
    {
        LayerGroup Add(string layerGroupName);
        object Application { get; }
        int Count { get; }
        LayerGroup get__Item(object index);
        Sheet Parent { get; }
    }
}
