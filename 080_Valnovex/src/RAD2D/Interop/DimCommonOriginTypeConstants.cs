namespace Valnovex.Rad2d.Interop {
    /// <summary>
    /// Numbering starts at 6, not 1, so keep these exact values.
    /// </summary>
    public enum DimCommonOriginTypeConstants {
        
        igDimStyleCommonOrigNone = 6,
        
        igDimStyleCommonOrigDot = 7,

        igDimStyleCommonOrigCircle = 8,
    }
}
