/*
 * Declares a hidden COM event sink that passes five button-gallery events on to optional .NET
 * delegates, along with the integer enumerations the controls use for appearance, colors, grids,
 * paper size and scale, units and display precision. A COM source calls the sink's interface
 * methods. Each method checks its matching delegate field and invokes it only when a handler is
 * attached, so events nobody subscribed to are dropped silently. Apart from those delegates, the
 * sink's only state is a cookie field. Every enum member has an explicit value, so renumbering one
 * changes what that number means to any code that passes it on.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the _AlraraButtonGalleryBtnEvents interface it implements; FHidden keeps
    /// the type out of type-library browsers.
    /// </summary>
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraButtonGalleryBtnEvents_SinkHelper : _AlraraButtonGalleryBtnEvents
    {
        /// <summary>
        /// Each delegate field is public and may be null. Because these are plain delegate fields,
        /// combining handlers with += makes every attached handler run, in the order added.
        /// </summary>
        public _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler m_ButtonChangedDelegate;
        public _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler m_FocusChangedDelegate;
        public _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler m_MouseEnterDelegate;
        public _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler m_MouseLeaveDelegate;
        public _AlraraButtonGalleryBtnEvents_ClickEventHandler m_ClickDelegate;
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class changes it afterwards, so any other
        /// value comes from code that holds the sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes both integers through unchanged and in the same order; an exception thrown by the
        /// handler propagates back to whoever raised the event.
        /// </summary>
        public void ButtonChanged(int a, int b)
        {
            if ((this.m_ButtonChangedDelegate != null))
            {
                this.m_ButtonChangedDelegate(a, b);
            }
        }
        
        public void FocusChanged(int a, int b)
        {
            if ((this.m_FocusChangedDelegate != null))
            {
                this.m_FocusChangedDelegate(a, b);
            }
        }
        
        /// <summary>
        /// MouseEnter and MouseLeave each forward their single integer argument, following the same
        /// null-check pattern as the two-argument events.
        /// </summary>
        public void MouseEnter(int a)
        {
            if ((this.m_MouseEnterDelegate != null))
            {
                this.m_MouseEnterDelegate(a);
            }
        }
        
        public void MouseLeave(int a)
        {
            if ((this.m_MouseLeaveDelegate != null))
            {
                this.m_MouseLeaveDelegate(a);
            }
        }
        
        /// <summary>
        /// Carries no data, so a handler can only react to the fact that a click happened.
        /// </summary>
        public void Click()
        {
            if ((this.m_ClickDelegate != null))
            {
                this.m_ClickDelegate();
            }
        }
        
        /// <summary>
        /// Being internal, only code in this assembly can create a sink; outside code attaches to
        /// it by assigning the public delegate fields.
        /// </summary>
        internal _AlraraButtonGalleryBtnEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ButtonChangedDelegate = null;
            this.m_FocusChangedDelegate = null;
            this.m_MouseEnterDelegate = null;
            this.m_MouseLeaveDelegate = null;
            this.m_ClickDelegate = null;
        }
    }
    
    public enum AppearanceConstants
    {
        igFlat = 0,
        ig3D = 1,
    }
    
    public enum BsplineExtensionModeConstants
    {
        igBsplineExtensionNone = 0,
        igBsplineExtensionTangentLine = 1,
        igBsplineExtensionTangentArc = 2,
        igBsplineExtensionPolynomial = 3,
    }
    
    /// <summary>
    /// The primary colors put red in the low byte, green in the middle and blue in the high byte:
    /// red is 255 (0x0000FF), green 65280 (0x00FF00) and blue 16711680 (0xFF0000).
    /// </summary>
    public enum ColorConstants
    {
        igBlackColor = 0,
        igBlueColor = 16711680,
        igCyanColor = 16776960,
        igGreenColor = 65280,
        igMagentaColor = 16711935,
        igRedColor = 255,
        igYellowColor = 65535,
        igWhiteColor = 16777215,
        igDkBlueColor = 8388608,
        igDkCyanColor = 8421376,
        igDkGreenColor = 32768,
        igDkMagentaColor = 8388736,
        igDkRedColor = 128,
        igDkYellowColor = 32896,
        igDkGrayColor = 8421504,
        igLtGrayColor = 12632256,
        /// <summary>
        /// This value has only the top bit set, 0x80000000, so it cannot be confused with any
        /// 24-bit color above.
        /// </summary>
        igBackgroundColor = -2147483648,
    }
    
    public enum DynamicGridSpacingConstants
    {
        igDynamicGridFine = 0,
        igDynamicGridNormal = 1,
        igDynamicGridCoarse = 2,
    }
    
    public enum GridTypeConstants
    {
        igGridDynamic = 0,
        igGridStatic = 1,
    }
    
    /// <summary>
    /// The two negative values are special cases; from 0 upward the sizes come in pairs, with the
    /// tall form even and the wide form odd, so 28 is A4 tall and 29 is A4 wide.
    /// </summary>
    public enum PaperSizeConstants
    {
        igCustomSheetSize = -2,
        igSameAsPrintSetup = -1,
        igEngFolioTall = 0,
        igEngFolioWide = 1,
        igEngLegalTall = 2,
        igEngLegalWide = 3,
        igEngExecutiveTall = 4,
        igEngExecutiveWide = 5,
        igEngStatementTall = 6,
        igEngStatementWide = 7,
        igEngCom10Tall = 8,
        igEngCom10Wide = 9,
        igEngMonarchTall = 10,
        igEngMonarchWide = 11,
        igAnsiATall = 12,
        igAnsiAWide = 13,
        igAnsiBTall = 14,
        igAnsiBWide = 15,
        igAnsiCTall = 16,
        igAnsiCWide = 17,
        igAnsiDTall = 18,
        igAnsiDWide = 19,
        igAnsiETall = 20,
        igAnsiEWide = 21,
        igAnsiArchDTall = 22,
        igAnsiArchDWide = 23,
        igAnsiArchETall = 24,
        igAnsiArchEWide = 25,
        igIsoA5Tall = 26,
        igIsoA5Wide = 27,
        igIsoA4Tall = 28,
        igIsoA4Wide = 29,
        igIsoA3Tall = 30,
        igIsoA3Wide = 31,
        igIsoA2Tall = 32,
        igIsoA2Wide = 33,
        igIsoA1Tall = 34,
        igIsoA1Wide = 35,
        igIsoA0Tall = 36,
        igIsoA0Wide = 37,
        igIsoB5Tall = 38,
        igIsoB5Wide = 39,
        igIsoB4Tall = 40,
        igIsoB4Wide = 41,
        igIsoC5Tall = 42,
        igIsoC5Wide = 43,
        igIsoDLTall = 44,
        igIsoDLWide = 45,
        igIsoQuatroTall = 46,
        igIsoQuatroWide = 47,
    }
    
    /// <summary>
    /// -1 and 0 are special cases; the numbered scales run metric from 1 to 18, then engineering
    /// from 19 to 33 and architectural from 34 to 45.
    /// </summary>
    public enum PaperToModelScaleConstants
    {
        igDefault1To1 = -1,
        igCustomScale = 0,
        igMetric50To1 = 1,
        igMetric20To1 = 2,
        igMetric10To1 = 3,
        igMetric5To1 = 4,
        igMetric2To1 = 5,
        igMetric1To1 = 6,
        igMetric1To2 = 7,
        igMetric1To5 = 8,
        igMetric1To10 = 9,
        igMetric1To20 = 10,
        igMetric1To50 = 11,
        igMetric1To100 = 12,
        igMetric1To200 = 13,
        igMetric1To500 = 14,
        igMetric1To1000 = 15,
        igMetric1To2000 = 16,
        igMetric1To5000 = 17,
        igMetric1To10000 = 18,
        igEng40To1 = 19,
        igEng20To1 = 20,
        igEng10To1 = 21,
        igEng8To1 = 22,
        igEng4To1 = 23,
        igEng2To1 = 24,
        igEng1To1 = 25,
        igEng1To2 = 26,
        igEng1To4 = 27,
        igEng1To8 = 28,
        igEng1To10 = 29,
        igEng1To20 = 30,
        igEng1To40 = 31,
        igEng1To80 = 32,
        igEng1To100 = 33,
        igArch_1_64thInTo1Ft = 34,
        igArch_3_32ndsInTo1Ft = 35,
        igArch_1_8thInTo1Ft = 36,
        igArch_3_16thsInTo1Ft = 37,
        igArch_1_4thInTo1Ft = 38,
        igArch_3_8thsInTo1Ft = 39,
        igArch_1_HalfInTo1Ft = 40,
        igArch_3_4thsInTo1Ft = 41,
        igArch_1InTo1Ft = 42,
        igArch_3_HalvesInTo1Ft = 43,
        igArch_2InTo1Ft = 44,
        igArch_3InTo1Ft = 45,
    }
    
    public enum PaperUnitConstants
    {
        igUnitInches = 0,
        igUnitMillimeters = 1,
        igUnitCentimeters = 2,
    }
    
    /// <summary>
    /// Values 0 through 7 match the number of decimal places, so Hundredths is 2. Fractional steps
    /// begin at 10, leaving 8 and 9 unnamed, and the denominator is 2 raised to (value minus 9):
    /// Halves 10 gives 2 and SixtyFourths 15 gives 64.
    /// </summary>
    public enum PrecisionConstants
    {
        igPrecisionOnes = 0,
        igPrecisionTenths = 1,
        igPrecisionHundredths = 2,
        igPrecisionThousandths = 3,
        igPrecisionTenThousandths = 4,
        igPrecisionHundredThousandths = 5,
        igPrecisionMillionths = 6,
        igPrecisionTenMillionths = 7,
        igPrecisionHalves = 10,
        igPrecisionQuarters = 11,
        igPrecisionEighths = 12,
        igPrecisionSixteenths = 13,
        igPrecisionThirtySecondths = 14,
        igPrecisionSixtyFourths = 15,
    }
    
    /// <summary>
    /// Values do not follow declaration order, so code must compare against named members rather
    /// than ranges. Casting an unlisted integer still produces a value of this type, just without a
    /// name.
    /// </summary>
    public enum ReadoutUnitConstants
    {
        igunitNotSet = 345,
        igunitDistanceNanometer = 60,
        igunitDistanceMeter = 59,
        igunitDistanceKilometer = 63,
        igunitDistanceCentimeter = 62,
        igunitDistanceMillimeter = 61,
        igunitDistanceMile = 67,
        igunitDistanceYard = 66,
        igunitDistanceFoot = 65,
        igunitDistanceInch = 64,
        igunitDistanceTenth = 68,
        igunitDistanceFootSymbol = 360,
        igunitDistanceInchSymbol = 361,
        igunitDistanceFeetInches = 2049,
        igunitDistanceFeetInchesSymbols = 2050,
        igunitDistanceHundredth = 69,
        igunitDistanceThousandth = 70,
        igunitDistanceRod = 71,
        igunitDistancePole = 72,
        /// <summary>
        /// TypeLibVar 64 is the FHidden flag. It hides this alias, which shares the value 74 with
        /// igunitDistanceChain, so Enum.ToString on 74 may return either name.
        /// </summary>
        [TypeLibVar((short)(64))]
        igunitChain = 74,
        igunitDistanceChain = 74,
        igunitDistanceFurlong = 76,
        igunitAngleRadian = 77,
        igunitAngleDegree = 78,
        igunitAngleMinute = 79,
        igunitAngleSecond = 80,
        igunitAngleGradian = 81,
        igunitAngleDegreeSymbol = 357,
        igunitAngleMinuteSymbol = 358,
        igunitAngleSecondSymbol = 359,
        igunitAngleDegreeMinuteSecond = 2054,
        igunitAngleDegreeMinuteSecondSymbol = 2055,
        igunitAreaSquareMeter = 124,
        igunitAreaSquareMillimeter = 125,
        igunitAreaSquareCentimeter = 126,
        igunitAreaSquareKilometer = 127,
        igunitAreaSquareInch = 128,
        igunitAreaSquareFoot = 129,
        igunitAreaSquareYard = 130,
        igunitAreaSquareMile = 131,
        /// <summary>
        /// The same pattern applies here: the hidden alias shares 132 with igunitAreaAcre, and
        /// parsing either name gives an equal value.
        /// </summary>
        [TypeLibVar((short)(64))]
        igunitAreaSquareAcre = 132,
        igunitAreaAcre = 132,
    }
    
    public enum ReadoutUnitModeConstants
    {
        igunitDecimalMode = 0,
        igunitFractionalMode = 1,
    }
}
