/*
 * Break position codes 1 to 4, with no member for 0.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimBreakPositionConstants {
        
        igDimBreakRight = 1,
        
        igDimBreakCenter = 2,
        
        igDimBreakLeft = 3,
        
        igDimBreakAltCenter = 4,
    }
}
