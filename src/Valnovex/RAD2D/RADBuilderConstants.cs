/*
 * Declares numeric enumerations for character styles, bitmap placement, break-line axis locking,
 * B-spline extension modes and boundary state.
 */
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Specifies the possible styles of Character attribute
    /// </summary>
    public enum CharacterStyleConstants
    {
        igCharacterStylePlain = 0,
        /// <summary>
        /// Each style is a single bit, so styles combine with bitwise OR: Bold | Italic | Underline
        /// is 1 + 2 + 4 = 7, and Plain (0) means no bit is set.
        /// </summary>
        igCharacterStyleBold = (1 << 0),
        igCharacterStyleItalic = (1 << 1),
        igCharacterStyleUnderline = (1 << 2),
        igCharacterStyleStrikeout = (1 << 3),
        igCharacterStyleAllCaps = (1 << 4),
        igCharacterStyleSmallCaps = (1 << 5),
        igCharacterStyleOverline = (1 << 6),
    }

    /// <summary>
    /// Specifies the possible placements of justification specified in GraphicString attribute
    /// </summary>
    public enum BitmapJustificationConstants
    {
        /// <summary>
        /// The nine placements run row by row over a 3 by 3 grid starting at 1. With zero-based row
        /// and column, value = row * 3 + column + 1, so BottomCenter is 2 * 3 + 1 + 1 = 8.
        /// </summary>
        igTopLeft = 1,
        igTopCenter = 2,
        igTopRight = 3,
        igVCenterLeft = 4,
        igVCenterCenter = 5,
        igVCenterRight = 6,
        igBottomLeft = 7,
        igBottomCenter = 8,
        igBottomRight = 9,
    }

    /// <summary>
    /// Specifies available lock option for Breakline
    /// </summary>
    public enum BreakLineAxisLockConstants
    {
        igHorizontal = 0,
        igVertical = 1,
        igAlongClosestAxis = 2,
        igAlongConnectObject = 3,
    }

    /// <summary>
    /// Specifies possible Bspline extension nodes
    /// </summary>
    public enum BsplineExtensionModeConstants
    {
        igBsplineExtensionNone = 0,
        igBsplineExtensionTangentLine = 1,
        igBsplineExtensionTangentArc = 2,
        igBsplineExtensionPolynomial = 3,
    }
    
    /// <summary>
    /// Specifies possible state of Boundary2d object
    /// </summary>
    public enum Boundary2dStateConstants
    {
        /// <summary>
        /// Zero is the undefined state, which is also the value of a default-initialized
        /// Boundary2dStateConstants.
        /// </summary>
        igBoundary2dUndefined = 0,
        igBoundary2dUpToDate = 1,
        igBoundary2dUnableToCompute = 2,
    }
}
