// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// SimpleGraphicsBag, SimpleGraphicsBags, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface SimpleGraphicsBag
    {
        void AddObjectsToGroup(int count, object[] oArr);
        void AddToGroup();
        AttributeSets AttributeSets { get; }
        int Count { get; }
        void EndpointMatchedAndClosed(ref bool is_endpoint_matched, ref bool is_closed);
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg1);
        string get_Name(bool recurseFlag);
        bool HasNested { get; set; }
        bool IsNested { get; set; }
        string Layer { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        void RemoveFromGroup();
        void RemoveObjectsFromGroup(int count, object[] oArr);
        void ScaleObject(double factor);
        GroupStyle Style { get; }
        object this[object index] { get; }
        ObjectType Type { get; }
        void Ungroup();
    }

    public partial interface SimpleGraphicsBags
    {
        SimpleGraphicsBag Add();
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        SimpleGraphicsBag this[object index] { get; }
    }
}
