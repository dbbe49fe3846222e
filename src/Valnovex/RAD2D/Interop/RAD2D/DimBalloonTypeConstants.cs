/*
 * Balloon shape codes exchanged with COM as integers: 1 through 12 run without gaps, then the
 * numbering jumps to 141 and 142.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimBalloonTypeConstants {
        
        igDimBalloonCircle = 1,
        
        igDimBalloonNSided = 2,
        
        igDimBalloonSquare = 3,
        
        igDimBalloonSquareRotated = 4,
        
        igDimBalloonHexHorizontal = 5,
        
        igDimBalloonHexVertical = 6,
        
        igDimBalloonTriangle = 7,
        
        igDimBalloonTriangleRight = 8,
        
        igDimBalloonTriangleLeft = 9,
        
        igDimBalloonOval = 10,
        
        igDimBalloonRectangle = 11,
        
        igDimBalloonUnderline = 12,
        
        /// <summary>
        /// TypeLibVar 64 marks these two members hidden in the type library, so type browsers leave
        /// them out, but C# can still use them.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVar(((short)(64)))]
        igDimBalloonSplitter = 141,
        
        [System.Runtime.InteropServices.TypeLibVar(((short)(64)))]
        igDimBalloonOpenBrace = 142,
    }
}
