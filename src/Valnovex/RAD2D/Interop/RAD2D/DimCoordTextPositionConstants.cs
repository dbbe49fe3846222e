/*
 * Two coordinate text placement codes, valued 1 and 2.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimCoordTextPositionConstants {
        
        igDimStyleCoordTextAbove = 1,
        
        igDimStyleCoordTextInLine = 2,
    }
}
