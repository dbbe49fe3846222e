/*
 * The namespace supplies the TypeLibVar and TypeLibType attributes and their flag enums, which are
 * used below to hide members and types in an exported type library.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{
    /// <summary>
    /// Values start at 1, so default(DimDispTypeConstants) is 0, which names no member; a field
    /// left unassigned holds that unnamed value.
    /// </summary>
    public enum DimDispTypeConstants
    {
        igDimDisplayTypeNominal = 1,
        igDimDisplayTypeTolerance = 2,
        igDimDisplayTypeClassfit = 3,
        igDimDisplayTypeLimits = 4,
        igDimDisplayTypeBasic = 5,
        igDimDisplayTypeReference = 6,
        /// <summary>
        /// FHidden keeps the member in the enum but marks it hidden in a type library, so type
        /// library browsers don't list it, while the value 7 stays usable from code.
        /// </summary>
        [TypeLibVar((short) (TypeLibVarFlags.FHidden))]
        igDimDisplayTypeInspection = 7
    }

    /// <summary>
    /// Hides the whole enum type in an exported type library; C# callers still see and use it
    /// normally.
    /// </summary>
    [TypeLibType((short) (TypeLibTypeFlags.FHidden))]
    public enum DimFCFGeometrySymbolTypeConstants
    {
        
        igDimGeomSymFlatness = 1,
        igDimGeomSymStraightness = 2,
        igDimGeomSymCircularity = 3,
        igDimGeomSymCylindricity = 4,
        igDimGeomSymPerpendicularity = 5,
        igDimGeomSymAngularity = 6,
        igDimGeomSymParallelism = 7,
        igDimGeomSymProfileSurface = 8,
        igDimGeomSymProfileLine = 9,
        igDimGeomSymCircularRunout = 10,
        igDimGeomSymTotalRunout = 11,
        igDimGeomSymPosition = 12,
        igDimGeomSymConcentricity = 13,
        igDimGeomSymSymmetry = 14
    }

    [TypeLibType((short) (TypeLibTypeFlags.FHidden))]
    public enum DimFCFMaterialConditionTypeConstants
    {
        /// <summary>
        /// Value 1 is skipped, so casting 1 to this enum gives an unnamed value and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        igDimMaterialConditionNone = 0,
        igDimMaterialConditionMaximum = 2,
        igDimMaterialConditionRegular = 3,
        igDimMaterialConditionLeast = 4
    }

    /// <summary>
    /// Each value is an ordinal, not the suffix: igDimStyleFraction_8 is 4 and
    /// igDimStyleFraction_64 is 7, so casting the value to int does not give the suffix.
    /// </summary>
    public enum DimFractionRoundOffTypeConstants
    { 
        igDimStyleFraction_1 = 1,
        igDimStyleFraction_2 = 2,
        igDimStyleFraction_4 = 3,
        igDimStyleFraction_8 = 4,
        igDimStyleFraction_16 = 5,
        igDimStyleFraction_32 = 6,
        igDimStyleFraction_64 = 7
    }

    public enum DimGroupModeConstants
    {
        igDimGroupModeStack = 0,
        igDimGroupModeChain = 1
    }

    public enum DimLimitTextArrangmentConstants
    {
        igDimStyleLimitTextHorizontal = 1,
        igDimStyleLimitTextVertical = 2
    }

    public enum DimLinearUnitConstants
    {
        igDimStyleLinearFtIn = 1,
        igDimStyleLinearMeters = 2,
        igDimStyleLinearMM = 3,
        igDimStyleLinearCM = 4,
        igDimStyleLinearInches = 5,
        igDimStyleLinearFeet = 6
    }

    public enum DimNTSTypeConstants
    {
        igDimStyleNTSNone = 1,
        igDimStyleNTSUnderline = 2,
        igDimStyleNTSZigzag = 3
    }

    public enum DimOffsetLeaderTypeConstants
    {
        igDimStyleOffsetLeaderLine = 1
    }

    public enum DimProjArcConstants
    {
        igDimProjArcNone = 1,
        igDimProjArcStart = 2,
        igDimProjArcEnd = 3
    }

    public enum DimProjDisplayTypeConstants
    {
        igDimStyleProjLineNone = 0,
        igDimStyleProjLineOrig = 1,
        igDimStyleProjLineMeas = 2,
        /// <summary>
        /// Both is 3, which equals Orig | Meas numerically (1 | 2), but the enum carries no Flags
        /// attribute.
        /// </summary>
        igDimStyleProjLineBoth = 3
    }

    public enum DimProjTolZonePositionConstants
    {
        igDimStyleProjTolZoneInLine = 1,
        igDimStyleProjTolZoneBelow = 2
    }

    public enum DimRoundOffTypeConstants
    {
        igDimStyleDecimal = 1,
        igDimStyleFraction = 2
    }

    public enum DimScaleModeConstants
    {
        /// <summary>
        /// Manual is 0, so it is the default value for an unassigned field of this type.
        /// </summary>
        igDimStyleScaleManual = 0,
        igDimStyleScaleAutomatic = 1
    }
}
