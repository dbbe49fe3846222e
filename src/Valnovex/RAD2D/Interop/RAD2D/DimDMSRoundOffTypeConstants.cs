/*
 * Six degree-minute-second round-off codes, valued 1 through 6 in declaration order; 0 matches
 * none of them.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimDMSRoundOffTypeConstants {
        
        igDimStyleAngular10Degree = 1,
        
        igDimStyleAngular1Degree = 2,
        
        igDimStyleAngular10Minute = 3,
        
        igDimStyleAngular1Minute = 4,
        
        igDimStyleAngular10Second = 5,
        
        igDimStyleAngular1Second = 6,
    }
}
