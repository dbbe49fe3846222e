// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// ComplexString2d, ComplexStrings2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface ComplexString2d
    {
        AttributeSets AttributeSets { get; }
        void GetSegmentedStyle(int m_iIndex, ref double wt, ref double wl, ref double wi, ref double wr, ref LinearStyle m_oComLinearStyle);
        string Layer { get; set; }
        LinearStyle LinearStyle { get; }
        ObjectType Type { get; }
    }

    public partial interface ComplexStrings2d
    {
        ComplexString2d AddByObjects(int Count, object[] ObjectCol);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        ComplexString2d this[object index] { get; }
    }
}
