/*
 * Declares numeric enumerations for command action kinds, attribute value types, colours and
 * active command types, with no logic of their own.
 */
using System;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Specifies possible types of Macro or Hybrid command actions
    /// </summary>
    public enum ActionType
    {
        /// <summary>
        /// No member has the value 4, so casting 4 to ActionType gives an unnamed value.
        /// </summary>
        igActionCommandByClassID = 0,
        igActionMacroByProgID = 1,
        igActionMacroByClassID = 2,
        igActionMacroByPath = 3,
        igActionScript = 5,
    }

    /// <summary>
    /// Specifies edit configuration of attribute value
    /// </summary>
    public enum AttributeTypeConstants
    {
        igAttrTypeNull = 0,/*<  Null attribute */
        igAttrTypeShort = 2,/*<  Short Integer */
        igAttrTypeInteger = 3,/*<  Long Integer */
        igAttrTypeSingle = 4,/*<  Floating point 4 byte  */
        igAttrTypeDouble = 5,/*<  Floating point 8 byte  */
        igAttrTypeDecimal = 6,/*<  Fixed point 14,4 byte  */
        igAttrTypeDate = 7,/*<  Date & Time MM/DD/YY, HH:MM:SS  */
        igAttrTypeString = 8,/*<  Variable length string 255 max  */
        igAttrTypeBoolean = 11,/*<  Boolean */
        igAttrTypeByte = 17,/*<  Single byte unsigned value */
        igAttrTypeUnicode = 18,/*<  Unicode character. Used only for Radx */
        /// <summary>
        /// The array flag sits above every basic type value, so OR-ing it with one causes no
        /// overlap: igAttrTypeArray | igAttrTypeInteger is 0x2000 + 3 = 0x2003, and masking with
        /// ~0x2000 recovers the basic type.
        /// </summary>
        igAttrTypeArray = 0x2000,  /*<  this is ored with the basic type */
        igAttrTypeGeometry = 12,
        igAttrTypeObject = 13,
        // A name the code uses that the members above don't name; it has a value of its own.
        RAD_ATTRIB_TYPE_LONGTEXT = 19
    }

    /// <summary>
    /// Specifies possible color attributes for Color, OverrideLineColor and BackGroundColor
    /// </summary>
    public enum ColorConstants
    {
        /// <summary>
        /// Colours are packed with red in the low byte and blue in the third byte, as igRedColor
        /// 0x0000ff and igBlueColor 0xff0000 show. The dark variants use 0x80 where the bright ones
        /// use 0xff.
        /// </summary>
        igBlackColor = 0,
        igBlueColor = 0xff0000,
        igCyanColor = 0xffff00,
        igGreenColor = 0x00ff00,
        igMagentaColor = 0xff00ff,
        igRedColor = 0x0000ff,
        igYellowColor = 0x00ffff,
        igWhiteColor = 0xffffff,
        igDkBlueColor = 0x800000,
        igDkCyanColor = 0x808000,
        igDkGreenColor = 0x008000,
        igDkMagentaColor = 0x800080,
        igDkRedColor = 0x000080,
        igDkYellowColor = 0x008080,
        igDkGrayColor = 0x808080,
        igLtGrayColor = 0xc0c0c0,
        /// <summary>
        /// This is int.MinValue, with only the top bit set, so it lies outside the 24-bit colour
        /// range of the other members.
        /// </summary>
        igBackgroundColor = -2147483648
    }
    
    /// <summary>
    /// Specifies possible types of commands  
    /// </summary>
    public enum CommandActiveTypeConstants
    {
        igtUnknown = 0,
        igtApplication = 1,
        igtCommand = 2,
        igtDocument = 3,
        igtMainFrame = 4,
    }

}
