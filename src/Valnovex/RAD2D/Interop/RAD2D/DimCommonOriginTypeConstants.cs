/*
 * Common origin codes start at 6, so 0 through 5 are undefined.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimCommonOriginTypeConstants {
        
        igDimStyleCommonOrigNone = 6,
        
        igDimStyleCommonOrigDot = 7,

        igDimStyleCommonOrigCircle = 8,
    }
}
