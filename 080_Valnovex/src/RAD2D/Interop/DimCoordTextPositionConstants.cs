namespace Valnovex.Rad2d.Interop {
    /// <summary>
    /// There are only two positions, and zero is not valid.
    /// </summary>
    public enum DimCoordTextPositionConstants {
        
        igDimStyleCoordTextAbove = 1,
        
        igDimStyleCoordTextInLine = 2,
    }
}
