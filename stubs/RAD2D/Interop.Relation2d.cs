// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Relation2d, Relations2d, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Relation2d
    {
        AttributeSets AttributeSets { get; }
        bool get_IsAttributeSetPresent(string name);
        string get_Key(bool arg1);
        void GetRelatedObject(int index, ref object oRawGraphicObject, ref int keypoint_Index);
        void GetRelatedObjectCount(ref int count);
        int index { get; }
        ObjectType Type { get; }
    }

    public partial interface Relations2d
    {
        Relation2d AddChamfer(Line2d v1, int obj1KeypointIndex, Line2d v2, int lineKeypointIndex, Line2d v3, int obj2KeypointIndex, bool guaranteed_ok);
        Relation2d AddColinear(Line2d v1, Line2d v2, bool guaranteed_ok);
        Relation2d AddConcentric(object input1, object input2, bool guaranteed_ok);
        DistanceAlongRelation2d AddDistanceAlong(BSplineCurve2d input1, int index, object input2, DistanceAlongIndexConstants indexConstant, double distance, bool guaranteed_ok);
        Relation2d AddEqual(object input1, object input2, bool guaranteed_ok);
        Relation2d AddFillet(object v1, int obj1KeypointIndex, Arc2d v3, int arcKeypointIndex, object v2, int obj2KeypointIndex, bool guaranteed_ok);
        Relation2d AddFix(object input1, bool guaranteed_ok);
        Relation2d AddFixOnKeypoint(object input1, int keypointIndex, bool guaranteed_ok);
        Relation2d AddHorizontal(Line2d v1, bool guaranteed_ok);
        Relation2d AddHorizontalAlign(object input1, int index1, object input2, int index2, bool guaranteed_ok);
        Relation2d AddIntersection(object input1, int index, object input2, object input3, bool guaranteed_ok);
        Relation2d AddKeypoint(object input1, int index1, object input2, int index2, bool guaranteed_ok);
        object AddOffset(object v1, object v2, bool guaranteed_ok);
        object AddOffsetWithHint(object input1, object input2, object input3, int index, bool guaranteed_ok);
        Relation2d AddParallel(Line2d v1, Line2d v2, bool guaranteed_ok);
        Relation2d AddPerpendicular(Line2d v1, object v2, bool guaranteed_ok);
        Relation2d AddPointOn(object v1, int index, object v2, bool guaranteed_ok);
        Relation2d AddSet(int itemp, object arg2);
        Relation2d AddSymmetric(Line2d v1, object v2, object v3, bool guaranteed_ok);
        Relation2d AddTangent(object v1, object v2, bool guaranteed_ok);
        Relation2d AddVertical(Line2d v1, bool guaranteed_ok);
        Relation2d AddVerticalAlign(object v1, int index1, object v2, int index2, bool guaranteed_ok);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Relation2d this[object index] { get; }
    }
}
