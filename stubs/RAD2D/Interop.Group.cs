// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Group, Groups: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Group
    {
        void AddObjectsToGroup(int Count, object[] aComRadObjects);
        void AddToGroup();
        AttributeSets AttributeSets { get; }
        int Count { get; }
        void EndpointMatchedAndClosed(ref bool is_endpoint_matched, ref bool is_closed);
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        object get_Item(int index);
        string get_Key(bool arg0);
        string get_Name(bool RecurseFlag);
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType ambientKeyPointType, ref HandleType ambientHandleType);
        bool HasNested { get; }
        bool IsNested { get; }
        string Layer { get; set; }
        void Range(ref double XMinimum, ref double YMinimum, ref double XMaximum, ref double YMaximum);
        void RemoveFromGroup();
        void RemoveObjectsFromGroup(int Count, object[] aComRadObjects);
        void ScaleObject(double Factor);
        GroupStyle Style { get; }
        ObjectType Type { get; }
        void Ungroup();
    }

    public partial interface Groups
    {
        Group Add(bool PreserveZOrder);
        Group AddByObjects(int nLoop, object[] oRadObjects, bool ZOrder);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        void Remove(object index);
        Group this[object index] { get; }
    }
}
