// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Attribute: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Attribute
    {
        AttributeTypeConstants AttributeType { get; }
        void GetArrayValue(ref object oAr);
        bool Hidden { get; set; }
        string Name { get; }
        bool Readonly { get; set; }
        void SetArrayValue(object oAr);
        ObjectType Type { get; }
        object Value { get; set; }
        bool ValueIsArray { get; }
    }
}
