/*
 * Defines the integer constant sets that callers pass to and receive from the drafting engine's
 * automation interface: object kinds, sheet and paper settings, scales, unit readouts, text
 * layout, print and export options, and UI states. Each enum is int-backed with explicit values,
 * so a member and the engine's integer convert by a plain cast, and any int converts to one of
 * these types even when no member has that value. Several enums give one number two names or share
 * their numbering with another enum, and a few consist of single-bit values that can be tested
 * with a mask; the comments below point these out where they occur.
 */
namespace Valnovex.RAD2D
{
    #region auto generated enums

    /// <summary>
    /// Values are spread over the whole int range in no order, so sorting or range checks on them
    /// mean nothing; compare members only by equality. Casting an int that the engine returns
    /// always succeeds, even when no member has that value, so check with Enum.IsDefined before
    /// relying on the member name.
    /// </summary>
    public enum ObjectType
    {
        igSymmetricRelation2d = -1337543808,
        igEqualRelation2d = -1337543803,
        igColinearRelation2d = -1337543801,
        igVerticalAlignRelation2d = -1179755088,
        igOffsetRelation2d = -1164898928,
        igFixRelation2d = -902087584,
        igHorizontalAlignRelation2d = -401894992,
        igFilletRelation2d = -367594016,
        igOffsetWithHintRelation2d = -328272172,
        igHorizontalRelation2d = -280074960,
        igVerticalRelation2d = -83892864,
        igPointOnRelation2d = 273497200,
        igFlexSetRelation2d = 279928288,
        igParallelRelation2d = 463670656,
        igPerpendicularRelation2d = 640124384,
        igTangentRelation2d = 709097856,
        igKeyPointRelation2d = 768508992,
        igSetRelation2d = 769466240,
        igIntersectRelation2d = 1166881824,
        igChamferRelation2d = 1650559520,
        igConcentricRelation2d = 1679388272,
        igDistanceAlongRelation2d = 1980473185,
        igArcGeometry2d = -1277595685,
        igBSplineCurveGeometry2d = 384280999,
        igCircleGeometry2d = -1239177342,
        igEllipseGeometry2d = -1801785327,
        igEllipticalArcGeometry2d = 384280993,
        igLineGeometry2d = -108649046,
        igPointGeometry2d = -45653919,
        igRectangleGeometry2d = 384280996,
        igLineStringGeometry2d = -1056322319,
        igActiveXControlWindow = -741551547,
        igAddIn = -69359228,
        igApplication = -1418062080,
        igArc2d = -1654322688,
        igAttribute = -1744936110,
        igAttributeSet = -1744936111,
        igAttributeSets = -1744936112,
        igBackdrop = 1261248592,
        igBalloon = 384307874,
        igBoundary2d = 515045920,
        igBsplineCurve2d = -1803336960,
        igCategory = 670621193,
        igCenterLine = 505332097,
        igCenterMark = 505332096,
        igCircle2d = -1876241792,
        igCommand = -130563090,
        igComplexString2d = 928044128,
        igDatumFrame = -1727514096,
        igDialogBar = -990982573,
        igDialogbarControl = -990982567,
        igDimension = 488188096,
        igDimensionGroup = 1872736980,
        igDocument = 2130689632,
        igDynamicsDisplay2d = -1911842877,
        igEllipse2d = -1555480560,
        igEllipticalArc2d = -566911424,
        igEnvironment = 1797954500,
        igFeatureControlFrame = 77832960,
        igFillStyle = 1207747377,
        igFittedCurve2d = -822504112,
        igGroup = -637360432,
        igHatchPatternStyle = 1207747378,
        igHighlightList = 431570965,
        igLayer = -310847136,
        igLayerGroup = -12618560,
        igLeader = 1421415312,
        igLine2d = 760091584,
        igLinearPattern = -1817329616,
        igLinearStyle = 1617945632,
        igLineString2d = -126503776,
        igLocateFilter = -2115247550,
        igLocateTree = 155444484,
        igMenu = 1795531075,
        igMenuControl = 1795531079,
        igPoint2d = -1728529392,
        igPointStyle = 459239585,
        igPrinter = -1023074289,
        igRectangle2d = 910407728,
        igRibbonBar = 962030636,
        igRibbonbarControl = 75674498,
        igSection = -1821673744,
        igSelectSet = -1343917919,
        igSheet = 1028092896,
        igSheetSetup = 474881841,
        igSheetWindow = -945616692,
        igSimpleAssociativeSegmentedStyle = 575062436,
        igSimpleDependencyObject = -1253130051,
        igSimpleGraphicsBag = 1412436700,
        igSmartFrame2d = 1532309040,
        igSmartMouse = -445665943,
        igStatusBar = 1043113329,
        igStroke = -1497633853,
        igSurfaceFinishTexture = 1546072208,
        igSymbol2d = 1906059870,
        igSymbolDocument = 169669181,
        igTextBox = 2004510816,
        igTextCharStyle = 1207747379,
        igTextStyle = 1207747380,
        igToolBar = 425014595,
        igToolbarControl = 425014599,
        igTransform = -983297967,
        igTransformServices = 2035534108,
        igUnitsOfMeasure = -1869924320,
        igVariable = -646299728,
        igVariableList = 761723400,
        igVector = 666215474,
        igViewFilterSet = 1547758401,
        igDimensionStyle = 1207747390,
        igLocateNodes = 620594657,
        igDependencyObjects = 1728132420,
        igDependencyObject = 782576054,
        /// <summary>
        /// Because this is 0, it is also what default(ObjectType) and any unassigned ObjectType
        /// field hold, so an object kind that was never set reads as unknown.
        /// </summary>
        igUnknownType = 0,
        // Below: names the code uses for kinds the members above don't name; each has a value of its own.
        rad2d_CenterRelation = 83,
        rad2d_ConnectRelation2d = 84,
        rad2d_Dimension2dRelation = 85,
        rad2d_Relation2d = 86,
        rad2d_AngularRelation2d = 87,
        rad2d_Generic2d = 88,
        igTextEdit = 89,
        ObjectTypeSymbol2dVariable = 90,
        ObjectTypeTrace = 91,
        ObjectTypePointSymbol = 92,
        ObjectTypeImagePoint = 93,
        ObjectTypeRasterHeader = 94,
        ObjectTypeRasterMaskRef = 95,
        ObjectTypeRasterRef = 96,
        ObjectTypePointCloud = 97,
        igSmartFrame2dStroke = 98,
        igTextNode2d = 99,
        igObjectTextNote = 100,
        igObjectGraphicText = 101,
        igObjectCellHeader = 102,
        igObjectCell = 103,
        igObjectCText = 104,
        igObjectComplex = 105,
        RAD2D_ARROWHEAD = 106,
        // Names 078 uses for kinds named above.
        RAD2D_UNDEF = igUnknownType,
        RAD2D_DOCUMENT = igDocument,
        RAD2D_POINT = igPoint2d,
        // Named by 096's fence filter: the plant, annotation, architecture and piping/structure
        // object types of the applications on the engine; their engine numbers are in no file.
        Annotation_2D_DIMENSION = 107,
        Annotation_2D_POINT_GROUP = 108,
        Annotation_3D_TEXT = 109,
        Annotation_BALLOON = 110,
        Annotation_DIMENSION3D = 111,
        Annotation_LEADER = 112,
        Annotation_LEADER_LINE = 113,
        Annotation_LEADER_TEXT = 114,
        Annotation_SKETCH3D_VIEW = 115,
        Annotation_SYMBOL = 116,
        Annotation_TABLE = 117,
        Annotation_TAG = 118,
        Annotation_TAG_LEADER = 119,
        Annotation_TAG_LEADER_TEXT = 120,
        Annotation_VIEWBOX = 121,
        Architecture_BUILDING = 122,
        Architecture_BUILDING_PART = 123,
        Architecture_BUILDING_SHELL_PART = 124,
        BUSINESS_OBJECT = 125,
        PLANT = 126,
        REF_DATA = 127,
        SKETCH_GRAPHIC = 128,
        rcxBeam = 129,
        rcxElbow = 130,
        rcxFBeamRep = 131,
        rcxFBeamSymbol = 132,
        rcxInstrument = 133,
        rcxLabel = 134,
        rcxPipe = 135,
        rcxPipingComponent = 136,
        rcxPlate = 137,
        rcxReducer = 138,
        rcxRiser = 139,
        rcxSmartFrame = 140,
        rcxTee = 141,
        rcxUBeamRep = 142,
        rcxUBeamSymbol = 143,
        rcxUnion = 144,
        rcxWeldBody = 145,
        rcxWeldSymbol = 146,
        rcxvalveBody = 147,
        rcxvalveSoftware = 148,
        ALL_OBJECT_TYPES = 149,
        BoundedLine = 150,
        // A plant item's symbol is a symbol: the type the engine gives it.
        drwObjectTypePlantItemSymbol = igSymbol2d,
        SHAPE_2D_TYPE = 152,
        eLabel = 153,
        // The smart label's type, as 109's SmartLabelClassConstants.igSmartLabel2d gives it.
        igSmartLabel2d = -694205729,
    }

    /// <summary>
    /// Values 0 and 1 form the B-spline pair and 2 and 3 form the ellipse pair, so the side and the
    /// curve kind are encoded together in one number.
    /// </summary>
    public enum OffsetSideConstants
    {
        igOffsetSideBspLeft = 0,
        igOffsetSideBspRight = 1,
        igOffsetSideEllipseInside = 2,
        igOffsetSideEllipseOutside = 3,
    }

    public enum PDFColorModeConstants
    {
        igPDFColorModeColor = 0,
        igPDFColorModeGrayScale = 1,
        igPDFColorModePureBlackAndWhite = 2,
    }

    /// <summary>
    /// The values are 0, 3, 7 and 9, not consecutive, so stepping through quality levels by adding
    /// 1 lands on integers with no member; 4, for example, has no name.
    /// </summary>
    public enum PDFJpegCompressionConstants
    {
        igPDFJpegNoCompression = 0,
        igPDFJpegLowQualityHighCompression = 3,
        igPDFJpegGoodQualityGoodCompression = 7,
        igPDFJpegHighQualityLowCompression = 9,
    }

    public enum PDFResolutionConstants
    {
        /// <summary>
        /// Each value equals the resolution in its name, so igPDFResolution300DPI converts to the
        /// integer 300 and can be used directly as a dots-per-inch figure.
        /// </summary>
        igPDFResolution72DPI = 72,
        igPDFResolution150DPI = 150,
        igPDFResolution300DPI = 300,
        igPDFResolution600DPI = 600,
        igPDFResolution1200DPI = 1200,
    }

    /// <summary>
    /// The two negative members are special selections rather than sheet sizes, and neither is 0.
    /// </summary>
    public enum PaperSizeConstants
    {
        igCustomSheetSize = -2,
        igSameAsPrintSetup = -1,
        /// <summary>
        /// From here on, every size comes as a Tall and Wide pair, with Tall on the even value and
        /// Wide on the next odd one: igIsoA4Tall is 28 and igIsoA4Wide is 29. This holds for every
        /// pair from 0 to 47.
        /// </summary>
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
    /// -1 and 0 are the default and custom selections; 1 to 18 are the metric ratios, 19 to 33 the
    /// English ratios and 34 to 45 the architectural inch-to-foot scales.
    /// </summary>
    public enum PaperToModelScaleConstants
    {
        /// <summary>
        /// This default is -1, not 0, so default(PaperToModelScaleConstants) is igCustomScale
        /// rather than igDefault1To1.
        /// </summary>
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
        igStretch = 46,
    }

    public enum PaperUnitConstants
    {
        igUnitInches = 0,
        igUnitMillimeters = 1,
        igUnitCentimeters = 2,
        igOriginalUnits = 3,
    }

    /// <summary>
    /// Numbering starts at 1, so 0, which is what an unassigned field of this type holds, matches
    /// no member.
    /// </summary>
    public enum PlacementMethodConstants
    {
        igByOrigin = 1,
        igByFrameBoundaries = 2,
        igByCascadeMethod = 3,
        igByDefaultStateData = 4,
    }

    public enum PointStyleOrientationConstants
    {
        igRelative = 0,
        igAbsolute = 1,
        igAlwaysUp = 2,
    }

    /// <summary>
    /// Decimal precisions run from 0 to 7, and the value is the number of digits after the point:
    /// igPrecisionThousandths is 3.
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
        /// <summary>
        /// Fractional precisions run from 10 to 15, with 8 and 9 unused. Their denominator is 2
        /// raised to the value minus 9, so igPrecisionHalves (10) gives 2 and
        /// igPrecisionSixtyFourths (15) gives 64.
        /// </summary>
        igPrecisionHalves = 10,
        igPrecisionQuarters = 11,
        igPrecisionEighths = 12,
        igPrecisionSixteenths = 13,
        igPrecisionThirtySecondths = 14,
        igPrecisionSixtyFourths = 15,
    }

    /// <summary>
    /// Starts at 1, so 0 has no member here.
    /// </summary>
    public enum PrintOutConstants
    {
        igPrintToPrinter = 1,
        igPrintToFile = 2,
    }

    public enum RadPlatformConstants
    {
        igSaveToPreviousFormat = 1,
    }

    /// <summary>
    /// Members are not in numeric order, and the distance values have gaps (73 and 75 are unused),
    /// while the symbol and compound forms sit apart in the 345–361 and 2049–2055 ranges.
    /// igunitNotSet is 345, not 0, so default(ReadoutUnitConstants) matches no member.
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
        /// igunitChain and igunitDistanceChain share 74, so converting 74 back with ToString can
        /// give either name; compare by value, not by name.
        /// </summary>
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
        /// igunitAreaSquareAcre and igunitAreaAcre are the same value, 132, so the same ToString
        /// ambiguity applies.
        /// </summary>
        igunitAreaSquareAcre = 132,
        igunitAreaAcre = 132,
        // Units 110's style editor names that this list lacks; numbers of their own, the same in
        // JControls_ReadoutUnitConstants where the editor hands them to a unit control.
        igDistanceMicron = 3001,
        igDistanceNauticalMile = 3002,
        igDistancePicometer = 3003,
        igDistanceDecimeter = 3004,
        igDistanceDecameter = 3005,
        igDistanceHectometer = 3006,
        igDistanceAngstrom = 3007,
        igDistanceLightYear = 3008,
        igDistanceAstronomical = 3009,
        igDistanceParsec = 3010,
        igDistanceThou = 3011,
        igUnitCentimeterInch = 3012,
        igUnitVariableMM = 3013,
        igUnitVariableE = 3014,
        igAngleMillesimal = 3015,
        igAngleNatoMil = 3016,
        igAngleSoviet = 3017,
        igAngleSwedish = 3018,
        igAngleNatoMilSoviet = 3019,
    }

    public enum ReadoutUnitModeConstants
    {
        igunitDecimalMode = 0,
        igunitFractionalMode = 1,
    }

    /// <summary>
    /// For values 1 to 45, each member has the same number and ratio suffix as in
    /// PaperToModelScaleConstants, so a cast between the two keeps the scale: 12 is the metric
    /// 1-to-100 ratio in both. 0 differs (fit-to-sheet here, custom scale there), and this enum has
    /// no -1 member.
    /// </summary>
    public enum ReferenceFileScaleConstants
    {
        igRefFileScaleFitToSheet = 0,
        igRefFileScaleMetric50To1 = 1,
        igRefFileScaleMetric20To1 = 2,
        igRefFileScaleMetric10To1 = 3,
        igRefFileScaleMetric5To1 = 4,
        igRefFileScaleMetric2To1 = 5,
        igRefFileScaleMetric1To1 = 6,
        igRefFileScaleMetric1To2 = 7,
        igRefFileScaleMetric1To5 = 8,
        igRefFileScaleMetric1To10 = 9,
        igRefFileScaleMetric1To20 = 10,
        igRefFileScaleMetric1To50 = 11,
        igRefFileScaleMetric1To100 = 12,
        igRefFileScaleMetric1To200 = 13,
        igRefFileScaleMetric1To500 = 14,
        igRefFileScaleMetric1To1000 = 15,
        igRefFileScaleMetric1To2000 = 16,
        igRefFileScaleMetric1To5000 = 17,
        igRefFileScaleMetric1To10000 = 18,
        igRefFileScaleEng40To1 = 19,
        igRefFileScaleEng20To1 = 20,
        igRefFileScaleEng10To1 = 21,
        igRefFileScaleEng8To1 = 22,
        igRefFileScaleEng4To1 = 23,
        igRefFileScaleEng2To1 = 24,
        igRefFileScaleEng1To1 = 25,
        igRefFileScaleEng1To2 = 26,
        igRefFileScaleEng1To4 = 27,
        igRefFileScaleEng1To8 = 28,
        igRefFileScaleEng1To10 = 29,
        igRefFileScaleEng1To20 = 30,
        igRefFileScaleEng1To40 = 31,
        igRefFileScaleEng1To80 = 32,
        igRefFileScaleEng1To100 = 33,
        igRefFileScaleArch_1_64thInTo1Ft = 34,
        igRefFileScaleArch_3_32ndsInTo1Ft = 35,
        igRefFileScaleArch_1_8thInTo1Ft = 36,
        igRefFileScaleArch_3_16thsInTo1Ft = 37,
        igRefFileScaleArch_1_4thInTo1Ft = 38,
        igRefFileScaleArch_3_8thsInTo1Ft = 39,
        igRefFileScaleArch_1_HalfInTo1Ft = 40,
        igRefFileScaleArch_3_4thsInTo1Ft = 41,
        igRefFileScaleArch_1InTo1Ft = 42,
        igRefFileScaleArch_3_HalvesInTo1Ft = 43,
        igRefFileScaleArch_2InTo1Ft = 44,
        igRefFileScaleArch_3InTo1Ft = 45,
    }

    /// <summary>
    /// Declaration order has no effect: the default mode is 0 even though it is listed last.
    /// </summary>
    public enum ReferenceFileScaleModeConstants
    {
        igRefFileScaleCoincidentMode = 1,
        igRefFileScaleSelectMode = 2,
        igRefFileScaleCustomMode = 3,
        igRefFileScaleDefaultMode = 0,
    }

    /// <summary>
    /// 1 and 2 are unused, and the named unit systems start at 3.
    /// </summary>
    public enum ReferenceFileScaleUnitConstants
    {
        igRefFileScaleDefaultUnits = 0,
        igRefFileScaleEnglishUnits = 3,
        igRefFileScaleMetricUnits = 4,
        igRefFileScaleArchitecturalUnits = 5,
    }

    /// <summary>
    /// Apart from the -1 and 0 entries, each value is a distinct single bit, doubling from 1 to 32.
    /// The enum has no Flags attribute, so ToString on an OR of two members prints a number rather
    /// than names.
    /// </summary>
    public enum SaveAsFilterType
    {
        igSaveWithINI = -1,
        igSaveAsIGR = 0,
        igSaveAsV7DGN = 1,
        igSaveAsV8DGN = 2,
        igSaveAs2000DWG = 4,
        igSaveAs2004DWG = 8,
        igSaveAs2007DWG = 16,
        igSaveAs2010DWG = 32,
        // Named by 073's save-as command; their engine numbers are in no file.
        RADNormal = 64,
        igSaveNothing = 65,
        igSaveToNative = 66,
        igSaveToAutocadR14 = 67,
        igSaveToAutocadR15 = 68,
        igSaveToAutocadR16 = 69,
        igSaveToPDF = 70,
        igSaveAsSymbol = 71,
    }

    /// <summary>
    /// Only 0, 3 and 5 are defined; the integers between them have no member.
    /// </summary>
    public enum ScopeCriterionConstants
    {
        igScopeCriterionGlobal = 0,
        igScopeCriterionLayer = 3,
        igScopeCriterionLayergroup = 5,
    }

    /// <summary>
    /// Starts at 1, so an unassigned value of 0 matches no mode.
    /// </summary>
    public enum SizeModeConstants
    {
        igFrameCrops = 1,
        igFrameChangesSize = 2,
        igObjectScaled = 3,
        // Named by 073's save-as command; its engine number is in no file.
        igSizeToExternalFileExtents = 4,
    }

    /// <summary>
    /// 0 is the primary verb and the predefined verbs count down from -1 to -6, as in standard OLE
    /// verb numbering.
    /// </summary>
    public enum StandardOLEVerbConstants
    {
        igOLEPrimary = 0,
        igOLEShow = -1,
        igOLEOpen = -2,
        igOLEHide = -3,
        igOLEUIActivate = -4,
        igOLEInPlaceActivate = -5,
        igOLEDiscardUndoState = -6,
    }

    public enum StartAttachmentBehaviorConstants
    {
        igStartPointFixed = 0,
    }

    /// <summary>
    /// The indicator IDs 59136 to 59142 are consecutive, but the separator is 0 and the message
    /// pane is 1, so an ID cannot be classified by a range test alone.
    /// </summary>
    public enum StatusBarIDPredefinesConstants
    {
        igID_SEPARATOR = 0,
        igID_INDICATOR_EXT = 59136,
        igID_INDICATOR_CAPS = 59137,
        igID_INDICATOR_NUM = 59138,
        igID_INDICATOR_SCRL = 59139,
        igID_INDICATOR_OVR = 59140,
        igID_INDICATOR_REC = 59141,
        igID_INDICATOR_KANA = 59142,
        igID_INDICATOR_MSG = 1,
    }

    /// <summary>
    /// Each nonzero member is a single bit: 256 is 0x100, 512 is 0x200, 67108864 is 0x04000000 and
    /// 134217728 is 0x08000000. They can be combined with OR and tested with AND, and
    /// igSBPS_NORMAL, being 0, means none of them is set.
    /// </summary>
    public enum StatusBarStyles
    {
        igSBPS_NORMAL = 0,
        igSBPS_NOBORDERS = 256,
        igSBPS_POPOUT = 512,
        igSBPS_DISABLED = 67108864,
        igSBPS_STRETCH = 134217728,
    }

    /// <summary>
    /// These sit at the extremes of int: igStrokeNoLength is int.MaxValue (2147483647), and
    /// igStrokeLengthDot is its negation, -2147483647, which is int.MinValue plus 1 rather than
    /// int.MinValue itself.
    /// </summary>
    public enum StrokeLengthTypeConstants
    {
        igStrokeNoLength = 2147483647,
        igStrokeLengthDot = -2147483647,
    }

    public enum StrokeSequencePhaseConstants
    {
        igPhaseNormal = 0,
        igPhaseSingleStroke = 1,
        igPhaseAutophasing = 2,
    }

    /// <summary>
    /// igWorldStyleUnits and igDesignStyleUnits share 12, so ToString on 12 may print either name;
    /// there is no member below 11.
    /// </summary>
    public enum StyleUnitsConstants
    {
        igPaperStyleUnits = 11,
        igWorldStyleUnits = 12,
        igDesignStyleUnits = 12,
        igViewStyleUnits = 13,
        igDrawingStyleUnits = 14,
        // Named by 073's save-as command; its engine number is in no file.
        igPhotographicStyleWorkingUnits = 15,
        // A name the code uses that the members above don't name; it has a value of its own.
        V_DocumentUnits = 16,
    }

    /// <summary>
    /// The invalid marker is 2, not 0, so 0 means a string parameter.
    /// </summary>
    public enum SymbolParameterType
    {
        igParameterTypeString = 0,
        igParameterTypeUomValue = 1,
        igParameterTypeInvalid = 2,
        // A name the code uses that the members above don't name; it has a value of its own.
        Point = 3,
    }

    /// <summary>
    /// Values are consecutive powers of two from 1 to 64, so several tabs fit in one integer and
    /// can be tested with AND: General together with Units is 1 | 8 = 9.
    /// </summary>
    public enum SymbolPropertiesTabConstants
    {
        igSymbolPropertiesGeneral = 1,
        igSymbolPropertiesSummary = 2,
        igSymbolPropertiesStatistics = 4,
        igSymbolPropertiesUnits = 8,
        igSymbolPropertiesBrowserHome = 16,
        igSymbolPropertiesProperty = 32,
        igSymbolPropertiesBehavior = 64,
    }

    /// <summary>
    /// The same numbers serve both axes: Left and Top are both 0, Right and Bottom are both 2, and
    /// Center is 1 for either. ToString on 0 or 2 may return either alias.
    /// </summary>
    public enum TextAlignmentConstants
    {
        igTextAlignLeft = 0,
        igTextAlignTop = 0,
        igTextAlignCenter = 1,
        igTextAlignRight = 2,
        igTextAlignBottom = 2,
        igTextAlignJustify = 3,
    }

    public enum TextBorderTypeConstants
    {
        igTextBorderNone = 0,
        igTextBorderRectangle = 1,
        igTextBorderCapsule = 2,
        igTextBorderFlatHexagon = 3,
        igTextBorderFlatOctagon = 4,
        igTextBorderRoundedRectangle = 5,
        igTextBorderUnderline = 6,
        igTextBorderOverline = 7,
        igTextBorderEllipseVariableAspect = 8,
        igTextBorderEllipseFixedAspect = 9,
        igTextBorderLeftFlag = 10,
        igTextBorderRightFlag = 11,
        igTextBorderRoundedSquare = 12,
        igTextBorderCircle = 13,
        igTextBorderUpTriangle = 14,
        igTextBorderDownTriangle = 15,
        igTextBorderPentagon = 16,
        igTextBorderHexagon = 17,
        igTextBorderHexagon90 = 18,
        igTextBorderOctagon = 19,
        igTextBorderDiamond = 20,
        igTextBorderSquare = 21,
        igTextBorderCloud = 22,
        igTextBorderLeftOffPage = 23,
        igTextBorderRightOffPage = 24,
    }

    public enum TextBoxLockConstants
    {
        igTextBoxLockAuto = 0,
        igTextBoxLockExactly = 1,
        igTextBoxLockAtLeast = 2,
    }

    public enum TextFlowDirectionConstants
    {
        igTextLeftToRight = 0,
        igTextRightToLeft = 1,
    }

    public enum TextFlowOrientationConstants
    {
        igTextHorizontal = 0,
        igTextVertical = 1,
    }

    /// <summary>
    /// Values 0 to 3 equal the Left, Center, Right and Justify numbers of TextAlignmentConstants,
    /// so a cast between the two keeps the meaning.
    /// </summary>
    public enum TextHorizontalAlignmentConstants
    {
        igTextHzAlignLeft = 0,
        igTextHzAlignCenter = 1,
        igTextHzAlignRight = 2,
        igTextHzAlignJustify = 3,
    }

    /// <summary>
    /// Text positions are 0 to 2, and each matching shape position is 3 higher:
    /// igHorizontalTextCenter (1) pairs with igHorizontalShapeCenter (4).
    /// </summary>
    public enum TextHorizontalJustificationConstants
    {
        igHorizontalTextLeft = 0,
        igHorizontalTextCenter = 1,
        igHorizontalTextRight = 2,
        igHorizontalShapeLeft = 3,
        igHorizontalShapeCenter = 4,
        igHorizontalShapeRight = 5,
    }

    /// <summary>
    /// Horizontal choices use 0 to 2, and the vertical choices are single bits from 4 up to 32, so
    /// the two ranges never overlap: Center (1) OR Bottom (8) gives 9. Top and Left share 0.
    /// </summary>
    public enum TextJustificationConstants
    {
        igTextJustifyTop = 0,
        igTextJustifyLeft = 0,
        igTextJustifyCenter = 1,
        igTextJustifyRight = 2,
        igTextJustifyVCenter = 4,
        igTextJustifyBottom = 8,
        igTextJustifyCap = 16,
        igTextJustifyBase = 32,
    }

    public enum TextPlacementTypeConstants
    {
        igTextBoxType = 1,
        igTextStringType = 2,
    }

    /// <summary>
    /// Contiguous from 0 to 52. By name, text box settings run up to 16, paragraph settings run
    /// from 17 (igTextPropParaStyleName) to 29, and character settings run from 30
    /// (igTextPropCharStyleName) to 52.
    /// </summary>
    public enum TextPropertyConstants
    {
        igTextPropTextboxUnits = 0,
        igTextPropWidth = 1,
        igTextPropHeight = 2,
        igTextPropLeftMargin = 3,
        igTextPropRightMargin = 4,
        igTextPropTopMargin = 5,
        igTextPropBottomMargin = 6,
        igTextPropWidthLock = 7,
        igTextPropHeightLock = 8,
        igTextPropTextboxAlignment = 9,
        igTextPropVerticalJustification = 10,
        igTextPropHorizontalJustification = 11,
        igTextPropProperties = 12,
        igTextPropBorderOffset = 13,
        igTextPropShadowOffset = 14,
        igTextPropBorderStyle = 15,
        igTextPropFillStyle = 16,
        igTextPropParaStyleName = 17,
        igTextPropParaUnits = 18,
        igTextPropParaAlignment = 19,
        igTextPropParaHdrNumber = 20,
        igTextPropParaHdrBullet = 21,
        igTextPropRightIndent = 22,
        igTextPropLeftIndent = 23,
        igTextPropFirstLineIndent = 24,
        igTextPropLineSpacing = 25,
        igTextPropBeforeSpacing = 26,
        igTextPropAfterSpacing = 27,
        igTextPropLineSpacingType = 28,
        igTextPropParaCharStyle = 29,
        igTextPropCharStyleName = 30,
        igTextPropCharUnits = 31,
        igTextPropFontName = 32,
        igTextPropFontSize = 33,
        igTextPropLanguageID = 34,
        igTextPropBold = 35,
        igTextPropItalic = 36,
        igTextPropUnderLine = 37,
        igTextPropStrikeOut = 38,
        igTextPropAllCaps = 39,
        igTextPropSmallCaps = 40,
        igTextPropOverLine = 41,
        igTextPropUnderLineStyle = 42,
        igTextPropColor = 43,
        igTextPropKerningEnable = 44,
        igTextPropLigatureEnable = 45,
        igTextPropScriptPosition = 46,
        igTextPropAspectRatio = 47,
        igTextPropCharSpacing = 48,
        igTextPropStickWidthRatio = 49,
        igTextPropFractionData = 50,
        igTextPropSlant = 51,
        igTextPropFontSizeType = 52,
    }

    /// <summary>
    /// 3 and 4 are unused, and selecting everything is 5.
    /// </summary>
    public enum TextSelectConstants
    {
        igTextSelectRange = 0,
        igTextSelectWord = 1,
        igTextSelectParagraph = 2,
        igTextSelectAll = 5,
    }

    /// <summary>
    /// Values start at 11, so 0 to 10 match no member.
    /// </summary>
    public enum TextSizeTypeConstants
    {
        igTextSizeTypeTile = 11,
        igTextSizeTypeAscender = 12,
        igTextSizeTypeCap = 13,
        igTextSizeTypePoints = 14,
    }

    public enum TextTabTypeConstants
    {
        igTextTabFlushLeft = 1,
        igTextTabFlushRight = 2,
        igTextTabFlushCentered = 3,
        igTextTabFlushDecimal = 4,
    }

    /// <summary>
    /// The numbers 0 to 2 equal the Top, Center and Bottom values of TextAlignmentConstants.
    /// </summary>
    public enum TextVerticalAlignmentConstants
    {
        igTextVtAlignTop = 0,
        igTextHzAlignVCenter = 1,
        igTextHzAlignBottom = 2,
    }

    /// <summary>
    /// 0 to 6 position the text itself, and 7 to 9 position the surrounding shape.
    /// </summary>
    public enum TextVerticalJustificationConstants
    {
        igVerticalTextBaseline = 0,
        igVerticalTextTop = 1,
        igVerticalTextCap = 2,
        igVerticalTextHalfAscender = 3,
        igVerticalTextHalfCap = 4,
        igVerticalTextCenter = 5,
        igVerticalTextBottom = 6,
        igVerticalShapeTop = 7,
        igVerticalShapeCenter = 8,
        igVerticalShapeBottom = 9,
    }

    public enum UIActiveTypeConstants
    {
        igUINONE = 0,
        igUISELECTSET = 1,
        igUIDOCUMENT = 2,
        igUIEDITOBJECT = 3,
        igUINOSELECTSET = 4,
        igUICUSTOM = 5,
        igUITOOLBAR = 6,
        igUIRECENTFILE = 7,
    }

    /// <summary>
    /// Numbering starts at 1, so 0 is not a member of this enum.
    /// </summary>
    public enum UnitReturnCodeConstants
    {
        igParseFailure = 1,
        igParsePosition = 2,
        igParseUnknownUnit = 3,
        igParseSyntax = 4,
        igParseOutOfRange = 5,
        igInvalidTypeid = 6,
    }

    /// <summary>
    /// Contiguous from 1 to 58, and 0 has no member.
    /// </summary>
    public enum UnitTypeConstants
    {
        igUnitDistance = 1,
        igUnitAngle = 2,
        igUnitMass = 3,
        igUnitTime = 4,
        igUnitTemperature = 5,
        igUnitElectricCharge = 6,
        igUnitLuminousIntensity = 7,
        igUnitAmountOfSubstance = 8,
        igUnitSolidAngle = 9,
        igUnitAngularAcceleration = 10,
        igUnitAngularMomentum = 11,
        igUnitAngularVelocity = 12,
        igUnitArea = 13,
        igUnitBodyForce = 14,
        igUnitCoefficientOfThermalExpansion = 15,
        igUnitDensity = 16,
        igUnitElectricalCapacitance = 17,
        igUnitElectricalConductance = 18,
        igUnitElectricalFieldStrength = 19,
        igUnitElectricalInductance = 20,
        igUnitElectricalPotential = 21,
        igUnitElectricalResistance = 22,
        igUnitEnergy = 23,
        igUnitEntropy = 24,
        igUnitFilmCoefficient = 25,
        igUnitForce = 26,
        igUnitForcePerArea = 27,
        igUnitForcePerDistance = 28,
        igUnitFrequency = 29,
        igUnitHeatCapacity = 30,
        igUnitHeatFluxPerArea = 31,
        igUnitHeatFluxPerDistance = 32,
        igUnitHeatSource = 33,
        igUnitIlluminance = 34,
        igUnitLinearAcceleration = 35,
        igUnitLinearPerAngular = 36,
        igUnitLinearVelocity = 37,
        igUnitLuminousFlux = 38,
        igUnitMagneticFieldStrength = 39,
        igUnitMagneticFlux = 40,
        igUnitMagneticFluxDensity = 41,
        igUnitMassFlowRate = 42,
        igUnitMassMomentOfInertia = 43,
        igUnitMassPerArea = 44,
        igUnitMassPerLength = 45,
        igUnitMomentum = 46,
        igUnitPerDistance = 47,
        igUnitPower = 48,
        igUnitQuantityOfElectricity = 49,
        igUnitRadiantIntensity = 50,
        igUnitRotationalStiffness = 51,
        igUnitSecondMomentOfArea = 52,
        igUnitThermalConductivity = 53,
        igUnitDynamicViscosity = 54,
        igUnitKinematicViscosity = 55,
        igUnitVolume = 56,
        igUnitVolumeFlowRate = 57,
        igUnitScalar = 58,
    }

    /// <summary>
    /// Starts at 1, so 0 matches no update option.
    /// </summary>
    public enum UpdateOptionConstants
    {
        igUpdateAutomatic = 1,
        igUpdateLinkOnSave = 2,
        igUpdateManual = 3,
    }

    public enum UseSymbolPreferencesConstant
    {
        /// <summary>
        /// Its only value is -1, which is outside the non-negative range most other constants here
        /// use.
        /// </summary>
        igUseSymbolPreferences = -1,
    }

    public enum ValidateLocatedObjectConstants
    {
        /// <summary>
        /// Starts at 1, so 0 matches no locate mode.
        /// </summary>
        igMoveLocate = 1,
        igPauseLocate = 2,
        igFenceLocate = 3,
    }

    /// <summary>
    /// The two Mask members are single bits, 4 for visible and 8 for writeable, and each Set value
    /// carries the bits its name implies. For example, 7 &amp; 4 is 4 and 7 &amp; 8 is 0, so
    /// igVarPropSetVisible passes only the visible test; 15 passes both tests, 11 passes only the
    /// writeable one and 1 passes neither.
    /// </summary>
    public enum VariablePropertiesConstants
    {
        igVarPropSetInvisibleReadonly = 1,
        igVarPropMaskVisible = 4,
        igVarPropSetVisible = 7,
        igVarPropMaskWriteable = 8,
        igVarPropSetWriteable = 11,
        igVarPropSetVisibleWriteable = 15,
    }

    /// <summary>
    /// Starts at 1, so 0 reports no change kind.
    /// </summary>
    public enum VariableTableChangedConstants
    {
        igVariableAdded = 1,
        igVariableModified = 2,
        igVariableDeleted = 3,
    }

    public enum WindowStateConstants
    {
        igWindowStateNormal = 0,
        igWindowStateMinimized = 1,
        igWindowStateMaximized = 2,
    }
    #endregion
}
