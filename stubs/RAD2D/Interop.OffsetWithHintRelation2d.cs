// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// OffsetWithHintRelation2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface OffsetWithHintRelation2d
    {
        AttributeSets AttributeSets { get; }
        double Distance { get; set; }
        bool get_IsAttributeSetPresent(string Name);
        string get_Key(bool arg0);
        void GetRelatedObject(int index, ref object comObject, ref int Keypoint_Index);
        void GetRelatedObjectCount(ref int Count);
        int index { get; }
        OffsetSideConstants Side { get; set; }
        ObjectType Type { get; }
    }
}
