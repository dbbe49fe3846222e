/*
 * Single-member COM constant set whose value 1 is fixed by the type library.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum RadPlatformConstants
    {
        igSaveToPreviousFormat = 1
    }
}
