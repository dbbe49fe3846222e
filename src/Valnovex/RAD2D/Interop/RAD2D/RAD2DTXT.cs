/*
 * Declares integer-valued enumerations for text flow direction, flow orientation, horizontal
 * alignment and horizontal justification; the explicit values fix each member's numeric code.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{
public    enum TextFlowDirectionConstants
    {
        igTextLeftToRight = 0,
        igTextRightToLeft = 1
    }

public    enum TextFlowOrientationConstants
    {
        igTextHorizontal = 0,
        igTextVertical = 1
    }

[TypeLibType((short)0x0010)]
public    enum TextHorizontalAlignmentConstants
    {
        igTextHzAlignLeft = 0,
        igTextHzAlignCenter = 1,
        igTextHzAlignRight = 2,
        igTextHzAlignJustify = 3
    }

public    enum TextHorizontalJustificationConstants
    {
        igHorizontalTextLeft = 0,
        igHorizontalTextCenter = 1,
        igHorizontalTextRight = 2,
        /// <summary>
        /// Values 3 to 5 repeat left, center and right from 0 to 2, but name the shape rather than
        /// the text.
        /// </summary>
        igHorizontalShapeLeft = 3,
        igHorizontalShapeCenter = 4,
        igHorizontalShapeRight = 5
    }
}
