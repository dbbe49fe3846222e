/*
 * Holds one step of a path: the element, typed only as object, and its index.
 */
namespace Valnovex.RAD2D.Components.LocateHelper
{
    struct LocatePathItem
    {
        internal object objElem;
        internal int iIndex;
    }
}
