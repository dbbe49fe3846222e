/*
 * All 21 slots start empty and iPathLen starts at zero, so a new path is empty.
 */
namespace Valnovex.RAD2D.Components.LocateHelper
{
    class LocatePath
    {
        internal LocatePathItem[] zItems = new LocatePathItem[21];
        internal int iPathLen = 0;
    }
}
