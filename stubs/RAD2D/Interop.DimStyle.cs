// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// DimStyle: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DimStyle
    {
        double AboveGap { get; set; }
        DimDecimalRoundOffTypeConstants AngularDecimalRoundOff { get; set; }
        DimDMSRoundOffTypeConstants AngularDMSRoundOff { get; set; }
        DimFractionRoundOffTypeConstants AngularFractionRoundOff { get; set; }
        DimRoundOffTypeConstants AngularRoundOffType { get; set; }
        DimAngularUnitConstants AngularUnits { get; set; }
        bool AutoCenterLine { get; set; }
        bool AutoCenterProjectionLine { get; set; }
        bool AutoSuppressDiameter { get; set; }
        double CenterMarkSize { get; set; }
        double CharacterPitch { get; set; }
        DimCommonOriginTypeConstants CommonOrigin { get; set; }
        bool CoordinateAutoJog { get; set; }
        double CoordinateStackPitch { get; set; }
        DimCoordTextPositionConstants CoordinateTextPosition { get; set; }
        DimDatumTermTypeConstants DatumTerminatorType { get; set; }
        DimDelimiterTypeConstants Delimiter { get; set; }
        double DimensionScale { get; set; }
        DimScaleModeConstants DimensionScaleMode { get; set; }
        ColorConstants DrivenColor { get; set; }
        ColorConstants DrivingColor { get; set; }
        bool DualDisplay { get; set; }
        double DualModeVerticalGap { get; set; }
        ColorConstants ErrorColor { get; set; }
        string Font { get; set; }
        DimTextFontStyleConstants FontStyle { get; set; }
        DimTermTypeConstants FreeSpaceTerminatorType { get; set; }
        double Height { get; set; }
        double HorizontalBoxGap { get; set; }
        double HorizontalToleranceGap { get; set; }
        double LeaderLineLength { get; set; }
        DimLimitTextArrangmentConstants LimitTextArrangement { get; set; }
        bool LineConnect { get; set; }
        double LineSpacing { get; set; }
        double LineWidth { get; set; }
        int MaximumSubunits { get; set; }
        string Name { get; set; }
        DimNTSTypeConstants NTSSymbol { get; set; }
        DimOffsetLeaderTypeConstants OffsetLeaderType { get; set; }
        DimTermTypeConstants OriginTerminatorType { get; set; }
        double PrefixSuffixGap { get; set; }
        DimDecimalRoundOffTypeConstants PrimaryDecimalRoundOff { get; set; }
        DimFractionRoundOffTypeConstants PrimaryFractionRoundOff { get; set; }
        bool PrimaryLeadingZeros { get; set; }
        DimRoundOffTypeConstants PrimaryRoundOffType { get; set; }
        string PrimarySubunitsLabel { get; set; }
        bool PrimaryTrailingZeros { get; set; }
        string PrimaryUnitLabel { get; set; }
        DimLinearUnitConstants PrimaryUnits { get; set; }
        double ProjectionAngle { get; set; }
        double ProjectionExtensionGap { get; set; }
        DimProjDisplayTypeConstants ProjectionLineDisplay { get; set; }
        double ProjectionOffsetGap { get; set; }
        bool ProjectionOffsetGapAlignment { get; set; }
        double Ratio { get; set; }
        DimRoundOffTypeConstants RoundOffType { get; set; }
        DimDecimalRoundOffTypeConstants SecondaryDecimalRoundOff { get; set; }
        DimFractionRoundOffTypeConstants SecondaryFractionRoundOff { get; set; }
        bool SecondaryLeadingZeros { get; set; }
        DimRoundOffTypeConstants SecondaryRoundOffType { get; set; }
        string SecondarySubunitsLabel { get; set; }
        bool SecondaryToleranceEquivalent { get; set; }
        bool SecondaryTrailingZeros { get; set; }
        string SecondaryUnitLabel { get; set; }
        DimRoundOffTypeConstants SecondaryUnitRoundOff { get; set; }
        DimLinearUnitConstants SecondaryUnits { get; set; }
        double StackPitch { get; set; }
        double SymbolGap { get; set; }
        DimSymbolPositionConstants SymbolPosition { get; set; }
        DimTermDisplayTypeConstants TerminatorDisplay { get; set; }
        double TerminatorInsideLimit { get; set; }
        double TerminatorSize { get; set; }
        DimTermTypeConstants TerminatorType { get; set; }
        double TextClearanceGap { get; set; }
        DimTextOrientationConstants TextOrientation { get; set; }
        DimTextPositionConstants TextPosition { get; set; }
        double TextWeight { get; set; }
        double ToleranceHeightRatio { get; set; }
        double ToleranceWeight { get; set; }
        void UseActiveStyle();
        double VerticalBoxGap { get; set; }
        double VerticalLimitsGap { get; set; }
        double VerticalToleranceGap { get; set; }
        string ViewLineType { get; set; }
    }
}
