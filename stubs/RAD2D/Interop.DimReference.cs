// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// DimReference, DimReferences, DimReferencesSet: the members that 056's wrappers call, in the types
// their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DimReference
    {
        double ParameterValue { get; set; }
        object ReferencedObject1 { get; set; }
        ObjectType Type { get; }
    }

    public partial interface DimReferences
    {
        DimReference _Item(object index);
        int Count { get; }
    }

    public partial interface DimReferencesSet
    {
        int Count { get; }
        DimReferences get__Item(object index);
    }
}
