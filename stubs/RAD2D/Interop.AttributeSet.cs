// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// AttributeSet, AttributeSets: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface AttributeSet : System.Collections.IEnumerable
    {
        Attribute Add(string name, AttributeTypeConstants attrType);
        int Count { get; }
        void Remove(string attributeName);
        string SetName { get; }
        Attribute this[object index] { get; }
        ObjectType Type { get; }
    }

    public partial interface AttributeSets : System.Collections.IEnumerable
    {
        AttributeSet Add(string attributeSetName);
        int Count { get; }
        void Remove(string attributeSetName);
        AttributeSet this[object index] { get; }
        ObjectType Type { get; }
    }
}
