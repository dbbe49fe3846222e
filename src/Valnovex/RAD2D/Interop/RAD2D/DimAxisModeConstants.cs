/*
 * Axis mode codes 1 to 3, exchanged with COM as plain integers.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimAxisModeConstants {
        
        igDimAxisModeDefault = 1,
        
        igDimAxisModeImplied = 2,
        
        igDimAxisModeExplicit = 3,
    }
}
