/*
 * Decimal delimiter codes 1 to 3, passed to COM as integers.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimDelimiterTypeConstants {
        
        igDimStyleDelimiterDot = 1,
        
        igDimStyleDelimiterComma = 2,
        
        igDimStyleDelimiterSpace = 3,
    }
}
