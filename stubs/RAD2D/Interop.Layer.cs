// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Layer, Layers: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Layer
    {
        void Activate();
        string Description { get; set; }
        bool Display { get; set; }
        ColorConstants DisplayColor { get; set; }
        string DisplayLineStyle { get; set; }
        double DisplayWidth { get; set; }
        bool IsEmpty { get; }
        bool Locate { get; set; }
        string Name { get; set; }
        ObjectType Type { get; }
    }

    public partial interface Layers
    {
        Layer ActiveLayer { get; }
        bool ActiveLayerFlag { get; set; }
        Layer Add(string Name);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Layer this[object index] { get; }
    }
}
