/*
 * Datum termination codes: normal is 1 and anchor is 2.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimDatumTermTypeConstants {
        
        igDimStyleDatumTermNormal = 1,
        
        igDimStyleDatumTermAnchor = 2,
    }
}
