/*
 * Maps each line-spacing mode of the drafting application to the integer it expects across its
 * component interface, so callers can pass a named member instead of a raw number. Hidden members,
 * flagged FHidden so type library browsers leave them out, share the enum with visible ones, and
 * several names from the two sets have the same value. Once a value is passed, two names with
 * equal values cannot be told apart.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Visible members add 0, 1 or 2 for the Cap, Ascender and Tile forms to a base of 0 for
    /// Leading, 16 for Dot and 48 for Distance, while Baseline stands alone at 32. For example,
    /// igLinespacingDistanceTile is 48 + 2 = 50. Values repeat: 18 belongs to four hidden names and
    /// to igLinespacingDotTile. Because of this, Enum.ToString and Enum.GetName return only one of
    /// the matching names, and a switch cannot use two equal-valued names as separate cases.
    /// Equality tests compare the number, so igLinespacingAbsoluteTile equals
    /// igLinespacingAbsoluteDescender.
    /// </summary>
    public enum LeadingTypeConstants
    {
        /// <summary>
        /// Value: 0
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingAbsoluteCap = 0,
        
        /// <summary>
        /// Value: 1
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingAbsoluteAscender = 1,
        
        /// <summary>
        /// Value: 2
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingAbsoluteTile = 2,
        
        /// <summary>
        /// Value: 2
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingAbsoluteDescender = 2,
        
        /// <summary>
        /// Value: 32
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingAbsoluteBaseline = 32,
        
        /// <summary>
        /// Value: 16
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingFractionCap = 16,
        
        /// <summary>
        /// Value: 17
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingFractionAscender = 17,
        
        /// <summary>
        /// Value: 18
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingFractionTile = 18,
        
        /// <summary>
        /// Value: 18
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingFractionDescender = 18,
        
        /// <summary>
        /// Value: 18
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igLinespacingFractionBaseline = 18,
        
        /// <summary>
        /// Value: 16
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igMetricsLinespacingFractionCap = 16,
        
        /// <summary>
        /// Value: 17
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igMetricsLinespacingFractionCapAscent = 17,
        
        /// <summary>
        /// Value: 18
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igMetricsLinespacingFractionTile = 18,
        
        /// <summary>
        /// Value: 16
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        igMetricsLinespacingFractionCapDescent = 16,
        
        /// <summary>
        /// Value: 0
        /// </summary>
        igLinespacingLeadingCap = 0,
        
        /// <summary>
        /// Value: 1
        /// </summary>
        igLinespacingLeadingAscender = 1,
        
        /// <summary>
        /// Value: 2
        /// </summary>
        igLinespacingLeadingTile = 2,
        
        /// <summary>
        /// Value: 16
        /// </summary>
        igLinespacingDotCap = 16,
        
        /// <summary>
        /// Value: 17
        /// </summary>
        igLinespacingDotAscender = 17,
        
        /// <summary>
        /// Value: 18
        /// </summary>
        igLinespacingDotTile = 18,
        
        /// <summary>
        /// Value: 32
        /// </summary>
        igLinespacingDistanceBaseline = 32,
        
        /// <summary>
        /// Value: 48
        /// </summary>
        igLinespacingDistanceCap = 48,
        
        /// <summary>
        /// Value: 49
        /// </summary>
        igLinespacingDistanceAscender = 49,
        
        /// <summary>
        /// Value: 50
        /// </summary>
        igLinespacingDistanceTile = 50,
    }
}
