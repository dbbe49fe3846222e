/*
 * Four balloon direction codes, 1 to 4; the default value 0 is none of them.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimBalloonDirTypeConstants {
        
        igDimBalloonDirectionLeft = 1,
        
        igDimBalloonDirectionRight = 2,
        
        igDimBalloonDirectionTop = 3,
        
        igDimBalloonDirectionBottom = 4,
    }
}
