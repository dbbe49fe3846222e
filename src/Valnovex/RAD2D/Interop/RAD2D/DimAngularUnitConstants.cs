/*
 * Angular unit codes numbered from 1, so an enum value of 0 matches no member.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimAngularUnitConstants {
        
        igDimStyleAngularDegMinSec = 1,
        
        igDimStyleAngularRadians = 2,
        
        igDimStyleAngularDegrees = 3,
    }
}
