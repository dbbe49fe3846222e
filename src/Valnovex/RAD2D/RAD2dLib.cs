/*
 * Holds only integer-backed enumerations and no executable code, so every effect comes from
 * callers passing these values as arguments or comparing values they read back. Some enums are
 * sequential codes where exactly one value applies at a time. Others hold distinct powers of two
 * that are meant to be combined with bitwise OR and tested with AND. No enum here carries the
 * Flags attribute, so a combined value prints as a plain number. Many enums start at 1 while
 * default(T) is always 0, and several give one number more than one name, so a value read back
 * cannot always be mapped to a single member.
 */
namespace Valnovex.RAD2D
{
	#region Enum CommandConstants
	/// <summary>
	/// Command identifiers are codes, not ordered or grouped by value, so compare them only for
	/// equality and never derive one from another arithmetically. Two pairs share a number:
	/// igcmdEditSelectAllInView and igcmdSelectAll are both 10101, and igcmdInsertFontChar and
	/// igcmdToolsCharacterMap are both 10301. For these, ToString may return either name, and a
	/// switch cannot list both names as separate cases because they are the same constant.
	/// </summary>
	public enum CommandConstants
	{
		/// <summary>
		/// Ends the running command (099's ribbon on Escape); its engine number is in no file, so it
		/// takes 0, which no other command uses.
		/// </summary>
		igAppAbort=0,
		igcmdFileClose=57602,
		igcmdFileNew=57600,
		igcmdFileOpen=57601,
		igcmdFilePrint=57607,
		igcmdFileProperties=40001,
		igcmdFileSave=57603,
		igcmdFileSaveAs=57604,
		igcmdFileSendMail=57612,
		igcmdFileSheetSetup=10002,
		igcmdEditCopy=57634,
		igcmdEditCut=57635,
		igcmdEditDelete=10100,
		igcmdEditDeleteSheet=10106,
		igcmdEditOLELinks=57857,
		igcmdEditPaste=57637,
		igcmdEditPasteSpecial=57639,
		igcmdEditProperties=10108,
		igcmdEditRedo=57644,
		igcmdEditSelectAllInView=10101,
		igcmdEditUndo=57643,
		igcmdEditUndoList=10110,
		igcmdEditRedoList=10111,
		igcmdChangeToolbarOnOff=10510,
		igcmdFitView=10202,
		igcmdLabelToolbarOnOff=10509,
		igcmdMainToolbarOnOff=59392,
		igcmdPanView=10203,
		igcmdContinuousPanView=10215,
		igcmdPinPointToolbarOnOff=10502,
		igcmdPreviousView=10200,
		igcmdStatusBarOnOff=59393,
		igcmdToolbarsDialog=40009,
		igcmdViewBackgroundSheet=10211,
		igcmdViewWorkingSheets=10212,
		igcmdZoomArea=10201,
		igcmdContinuousZoomArea=10214,
		igcmdZoomOut=10209,
		igcmdContinuousZoomOut=10217,
		igcmdZoomIn=10208,
		igcmdContinuousZoomIn=10216,
		igcmdQuickView=10218,
		igcmdGridDisplay=10205,
		igcmdGridSnap=10206,
		igcmdInsertNewSheet=10302,
		igcmdInsertObject=57856,
		igcmdInsertRaster=10303,
		igcmdInsertFontChar=10301,
		igcmdWindowCascade=57650,
		igcmdWindowNew=57648,
		igcmdWindowRefresh=10604,
		igcmdWindowTileHoriz=57651,
		igcmdWindowTileVert=57652,
		igcmdAlignmentIndicator=11302,
		igcmdToolsCharacterMap=10301,
		igcmdToolsCustomize=40010,
		igcmdDisplayRelationships=10210,
		igcmdToolsLayers=10213,
		igcmdToolsLayerGroups=11307,
		igcmdToolsMacro=10505,
		igcmdMaintainRelationships=10512,
		igcmdToolsOptions=10508,
		igcmdToolsSmartSketch=10507,
		igcmdToolsSymbolBrowse=11308,
		igcmdToolsVariables=10504,
		igcmdToolsDisplayManager=10204,
		igcmdArcByCenter=10903,
		igcmdArcBy3Points=10902,
		igcmdArcTangent=10901,
		igcmdCircleByCenter=10906,
		igcmdCircleBy3Points=10905,
		igcmdCircleTangent=10904,
		igcmdCircularPattern=10928,
		igcmdCurve=10910,
		igcmdEllipseByCenter=10908,
		igcmdEllipseBy3Points=10907,
		igcmdFreeForm=10912,
		igcmdFreeSketch=10913,
		igcmdLine=10900,
		igcmdPoint=10911,
		igcmdRectangularPattern=10927,
		igcmdRectangle=10909,
		igcmdLineArc=11089,
		igcmdDimensionAngleBetween=10918,
		igcmdDimensionAxis=10919,
		igcmdDimensionCoordinate=10915,
		igcmdDimensionDistanceBetween=10917,
		igcmdDimensionSmart=10914,
		igcmdDimensionSymmetric=10916,
		igcmdDimensionAlong=10920,
		igcmdDimensionDistanceAlong=10992,
		igcmdDimensionAlign=10994,
		igcmdMeasure=10921,
		igcmdMeasureArea=10922,
		igcmdMeasureDistanceAlong=57083,
		igcmdFillet=10923,
		igcmdChamfer=10924,
		igcmdGroupObjects=10925,
		igcmdUngroupObjects=10926,
		igcmdRotate=10929,
		igcmdMove=10930,
		igcmdMirror=10931,
		igcmdOffset=10932,
		igcmdScale=10933,
		igcmdAssociativeOffset=11020,
		igcmdBringtoFront=10935,
		igcmdSendtoBack=10936,
		igcmdPullUp=10937,
		igcmdPushDown=10938,
		igcmdRelationshipCollinear=10946,
		igcmdRelationshipConcentric=10947,
		igcmdRelationshipEqual=10944,
		igcmdRelationshipLocked=10948,
		igcmdRelationshipHorizVert=10941,
		igcmdRelationshipConnect=10940,
		igcmdRelationshipParallel=10939,
		igcmdRelationshipPerpendicular=10942,
		igcmdRelationshipSymmetric=10945,
		igcmdRelationshipTangent=10943,
		igcmdSelecttool=57082,
		igcmdSelectAll=10101,
		igcmdFormatText=10403,
		igcmdTextBox=10949,
		igcmdAddLeader=10952,
		igcmdBalloon=10953,
		igcmdFill=11088,
		igcmdHelp=57666,
		igcmdContextHelp=57669,
		igcmdTipOfTheDay=10702,
		igcmdSymbolsToolbar=10958,
		igcmdTrimObject=10956,
		igcmdTrimCorner=10957,
		igcmdSheetTabMenu=11309,
		igcmdExtendToIntersection=10959,
		igcmdFilletRectangle=10993,
		/// <summary>
		/// Because this member is 0, it is also what default(CommandConstants) and any unset field
		/// of this type hold.
		/// </summary>
		igcmdSeparator=0,
		/// <summary>
		/// Enum.GetValues sorts by unsigned magnitude, so this -1 comes after every positive
		/// identifier rather than first.
		/// </summary>
		igcmdPopup=-1
	}
	#endregion  // Enum CommandConstants

	#region Enum CommandTypeConstants
	/// <summary>
	/// These are sequential codes from 0 to 4, not bits. OR-ing 1 and 2 gives 3, which is
	/// igCmdTypeWindowIsActive, so two conditions cannot be joined into one value this way.
	/// </summary>
	public enum CommandTypeConstants
	{
		igCmdTypeAlways=0,
		igCmdTypeSelectSetExists=1,
		igCmdTypeDocumentExists=2,
		igCmdTypeWindowIsActive=3,
		igCmdTypeNoSelectSet=4
	}
	#endregion  // Enum CommandTypeConstants

	#region Enum ConnectAttachmentBehaviorConstants
	/// <summary>
	/// Zero is igConnectPointFixed, so an unset value of this type selects it.
	/// </summary>
	public enum ConnectAttachmentBehaviorConstants
	{
		igConnectPointFixed=0,
		igConnectPointAutoShape=1,
		// A name the code uses that the members above don't name; it has a value of its own.
		eConnectAttachmentAdaptToStaticObject=2
	}
	#endregion  // Enum ConnectAttachmentBehaviorConstants

	#region Enum ConnectionBehaviorConstants
	/// <summary>
	/// Each member is its own bit, so behaviors combine with |: igGlued | igLocked is 3, and (value
	/// &amp; igLocked) != 0 finds that bit inside a combination. There is no zero member, so 0
	/// means no behavior is set. ToString on the combination 3 prints "3", because no member has
	/// that value and the type has no Flags attribute.
	/// </summary>
	public enum ConnectionBehaviorConstants
	{
		igGlued=1,
		igLocked=2,
		igUseBorderShape=4,
		igAutoSelectShape=8,
		igReferToIntersect=16,
		igBLDrawCenterTrim=32
	}
	#endregion  // Enum ConnectionBehaviorConstants

	#region Enum ConnectionTypeConstants
	/// <summary>
	/// These run sequentially from 0 to 17 and are choices, not bits. OR-ing two of them lands on a
	/// third member: igPointOnElementFixed | igPointOnElementRelative is 3, which is
	/// igPointAlongElementImplied.
	/// </summary>
	public enum ConnectionTypeConstants
	{
		igPointInSpace=0,
		igPointOnElementFixed=1,
		igPointOnElementRelative=2,
		igPointAlongElementImplied=3,
		igPointAlongElementFixed=4,
		igPointAlongElementRelative=5,
		igPointToElementFixed=6,
		igPointToElementRelative=7,
		igPointOnKeypoint=8,
		igPointToKeypointFixed=9,
		igPointToKeypointRelative=10,
		igPointToIndexFixed=11,
		igPointToIndexRelative=12,
		igElementBegin=13,
		igElementCenter=14,
		igElementEnd=15,
		igIndexIsKeypointID=16,
		igIndexIsConnectpointID=17
	}
	#endregion  // Enum ConnectionTypeConstants

	#region Enum CrossoverOrientationConstants
	/// <summary>
	/// Zero is the "none" orientation, so a default value of this type selects no orientation.
	/// </summary>
	public enum CrossoverOrientationConstants
	{
		igCrossoverOrientationNone=0,
		igCrossoverOrientationTopRight=1,
		igCrossoverOrientationTopLeft=2,
		igCrossoverOrientationBottomRight=3,
		igCrossoverOrientationBottomLeft=4
	}
	#endregion  // Enum CrossoverOrientationConstants

	#region Enum CurveFitTypeConstants
	/// <summary>
	/// Zero, the default, is igLinestringFit.
	/// </summary>
	public enum CurveFitTypeConstants
	{
		igLinestringFit=0,
		igDirectFit=1,
		igLeastSquareFit=2
	}
	#endregion  // Enum CurveFitTypeConstants

	#region Enum DashCapTypeConstants
	/// <summary>
	/// Zero, the default, is igDashCapTypeInherit. The numbering differs from EndCapTypeConstants,
	/// so convert between the two by name and not by casting through int.
	/// </summary>
	public enum DashCapTypeConstants
	{
		igDashCapTypeInherit=0,
		igDashCapTypeRound=1,
		igDashCapTypeFlat=2
	}
	#endregion  // Enum DashCapTypeConstants

	#region Enum DialogBarStyleConstants
	/// <summary>
	/// igDialogBarStyleNormal is 0 and every other style is a single bit. Styles therefore combine
	/// with |, Normal is the absence of all bits, and OR-ing Normal into a set changes nothing. For
	/// example, Resizeable | ShowCaption is 33.
	/// </summary>
	public enum DialogBarStyleConstants
	{
		igDialogBarStyleNormal=0,
		igDialogBarStyleResizeable=1,
		igDialogBarStyleStretchToFitHorizontal=2,
		igDialogBarStyleStretchToFitVertical=4,
		igDialogBarStyleDisplayAdjacent=8,
		igDialogBarStyleNoBorder=16,
		igDialogBarStyleShowCaption=32,
		igDialogBarStyleAddControlsToRight=64,
		// Named by 073's save-as command; its engine number is in no file.
		igDialogBarStyleFloating=128
	}
	#endregion  // Enum DialogBarStyleConstants

	#region Enum DimAngularUnitConstants
	/// <summary>
	/// Like most of the Dim enums, this one starts at 1. default(DimAngularUnitConstants) is
	/// therefore 0, which matches no member and fails Enum.IsDefined, so fields of this type need
	/// an explicit value.
	/// </summary>
	public enum DimAngularUnitConstants
	{
		igDimStyleAngularDegMinSec=1,
		igDimStyleAngularRadians=2,
		igDimStyleAngularDegrees=3,
		// Named by 123's dimension menu; its engine number is in no file.
		igDimStyleAngularGradians=4
	}
	#endregion  // Enum DimAngularUnitConstants

	#region Enum DimAxisModeConstants
	public enum DimAxisModeConstants
	{
		igDimAxisModeDefault=1,
		igDimAxisModeImplied=2,
		igDimAxisModeExplicit=3
	}
	#endregion  // Enum DimAxisModeConstants

	#region Enum DimBalloonDirTypeConstants
	public enum DimBalloonDirTypeConstants
	{
		igDimBalloonDirectionLeft=1,
		igDimBalloonDirectionRight=2,
		igDimBalloonDirectionTop=3,
		igDimBalloonDirectionBottom=4
	}
	#endregion  // Enum DimBalloonDirTypeConstants

	#region Enum DimBalloonTypeConstants
	public enum DimBalloonTypeConstants
	{
		igDimBalloonCircle=1,
		igDimBalloonNSided=2,
		igDimBalloonSquare=3,
		igDimBalloonSquareRotated=4,
		igDimBalloonHexHorizontal=5,
		igDimBalloonHexVertical=6,
		igDimBalloonTriangle=7,
		igDimBalloonTriangleRight=8,
		igDimBalloonTriangleLeft=9,
		igDimBalloonOval=10,
		igDimBalloonRectangle=11,
		igDimBalloonUnderline=12,
		/// <summary>
		/// These two jump to 141 and 142 after the run from 1 to 12. The values 13 to 140 are not
		/// members, and a range check of 1 to 12 would reject these two.
		/// </summary>
		igDimBalloonSplitter=141,
		igDimBalloonOpenBrace=142
	}
	#endregion  // Enum DimBalloonTypeConstants

	#region Enum DimBreakPositionConstants
	public enum DimBreakPositionConstants
	{
		igDimBreakRight=1,
		igDimBreakCenter=2,
		igDimBreakLeft=3,
		igDimBreakAltCenter=4
	}
	#endregion  // Enum DimBreakPositionConstants

	#region Enum DimCommonOriginTypeConstants
	/// <summary>
	/// Values start at 6, so using one as a zero-based index needs an offset:
	/// igDimStyleCommonOrigNone becomes index 0 only after subtracting 6.
	/// </summary>
	public enum DimCommonOriginTypeConstants
	{
		igDimStyleCommonOrigNone=6,
		igDimStyleCommonOrigDot=7,
		igDimStyleCommonOrigCircle=8,
		igDimStyleCommonOriginNoCont=9,
		igDimStyleCommonOrigCommonStack=10
	}
	#endregion  // Enum DimCommonOriginTypeConstants

	#region Enum DimCoordTextPositionConstants
	public enum DimCoordTextPositionConstants
	{
		igDimStyleCoordTextAbove=1,
		igDimStyleCoordTextInLine=2,
		igDimStyleCoordTextAlign=3,
		igDimStyleCoordTextOut=4
	}
	#endregion  // Enum DimCoordTextPositionConstants

	#region Enum DimDMSRoundOffTypeConstants
	/// <summary>
	/// The values are ordinal positions 1 to 6, running from the coarsest name to the finest, and
	/// are not the amounts in the names.
	/// </summary>
	public enum DimDMSRoundOffTypeConstants
	{
		igDimStyleAngular10Degree=1,
		igDimStyleAngular1Degree=2,
		igDimStyleAngular10Minute=3,
		igDimStyleAngular1Minute=4,
		igDimStyleAngular10Second=5,
		igDimStyleAngular1Second=6,
		igDimStyleDMSNone=7,
		igDimStyleDMS_01=8
	}
	#endregion  // Enum DimDMSRoundOffTypeConstants

	#region Enum DimDatumTermTypeConstants
	public enum DimDatumTermTypeConstants
	{
		igDimStyleDatumTermNormal=1,
		igDimStyleDatumTermAnchor=2,
		igDimDimStyleDatumTermInside=3,
		igDimStyleDatumNone=4
	}
	#endregion  // Enum DimDatumTermTypeConstants

	#region Enum DimDecimalRoundOffTypeConstants
	/// <summary>
	/// The values are ordinal positions 1 to 9 in declaration order, and the number in a name is
	/// not its value. For example, igDimStyleDecimal_3 is 5.
	/// </summary>
	public enum DimDecimalRoundOffTypeConstants
	{
		igDimStyleDecimal10=1,
		igDimStyleDecimal1=2,
		igDimStyleDecimal_1=3,
		igDimStyleDecimal_2=4,
		igDimStyleDecimal_3=5,
		igDimStyleDecimal_4=6,
		igDimStyleDecimal_5=7,
		igDimStyleDecimal_6=8,
		igDimStyleDecimal_7=9
	}
	#endregion  // Enum DimDecimalRoundOffTypeConstants

	#region Enum DimDelimiterTypeConstants
	public enum DimDelimiterTypeConstants
	{
		igDimStyleDelimiterDot=1,
		igDimStyleDelimiterComma=2,
		igDimStyleDelimiterSpace=3,
		igDimStyleDelimiterFeet=4,
		igDimStyleDelimiterNone=5
	}
	#endregion  // Enum DimDelimiterTypeConstants

	#region Enum DimDispTypeConstants
	public enum DimDispTypeConstants
	{
		igDimDisplayTypeNominal=1,
		igDimDisplayTypeTolerance=2,
		igDimDisplayTypeClassfit=3,
		igDimDisplayTypeLimits=4,
		igDimDisplayTypeBasic=5,
		igDimDisplayTypeReference=6,
		igDimDisplayTypeInspection=7
	}
	#endregion  // Enum DimDispTypeConstants

	#region Enum DimFCFGeometrySymbolTypeConstants
	public enum DimFCFGeometrySymbolTypeConstants
	{
		igDimGeomSymFlatness=1,
		igDimGeomSymStraightness=2,
		igDimGeomSymCircularity=3,
		igDimGeomSymCylindricity=4,
		igDimGeomSymPerpendicularity=5,
		igDimGeomSymAngularity=6,
		igDimGeomSymParallelism=7,
		igDimGeomSymProfileSurface=8,
		igDimGeomSymProfileLine=9,
		igDimGeomSymCircularRunout=10,
		igDimGeomSymTotalRunout=11,
		igDimGeomSymPosition=12,
		igDimGeomSymConcentricity=13,
		igDimGeomSymSymmetry=14
	}
	#endregion  // Enum DimFCFGeometrySymbolTypeConstants

	#region Enum DimFCFMaterialConditionTypeConstants
	/// <summary>
	/// The value 1 is skipped, so casting 1 to this type gives an unnamed value. Zero, the default,
	/// is igDimMaterialConditionNone.
	/// </summary>
	public enum DimFCFMaterialConditionTypeConstants
	{
		igDimMaterialConditionNone=0,
		igDimMaterialConditionMaximum=2,
		igDimMaterialConditionRegular=3,
		igDimMaterialConditionLeast=4
	}
	#endregion  // Enum DimFCFMaterialConditionTypeConstants

	#region Enum DimFractionRoundOffTypeConstants
	/// <summary>
	/// These are ordinal too: the suffix doubles from one member to the next while the value rises
	/// by one. igDimStyleFraction_16 is therefore 5 and igDimStyleFraction_64 is 7.
	/// </summary>
	public enum DimFractionRoundOffTypeConstants
	{
		igDimStyleFraction_1=1,
		igDimStyleFraction_2=2,
		igDimStyleFraction_4=3,
		igDimStyleFraction_8=4,
		igDimStyleFraction_16=5,
		igDimStyleFraction_32=6,
		igDimStyleFraction_64=7
	}
	#endregion  // Enum DimFractionRoundOffTypeConstants

	#region Enum DimGroupModeConstants
	/// <summary>
	/// Zero, the default, is stack mode.
	/// </summary>
	public enum DimGroupModeConstants
	{
		igDimGroupModeStack=0,
		igDimGroupModeChain=1
	}
	#endregion  // Enum DimGroupModeConstants

	#region Enum DimGroupTypeConstants
	/// <summary>
	/// DimGroupModeConstants counts from 0 while this enum counts from 1, so a mode and a type with
	/// similar names have unrelated numbers. igDimGroupModeChain is 1, but
	/// igDimGroupTypeChainLlinear is 2.
	/// </summary>
	public enum DimGroupTypeConstants
	{
		igDimGroupTypeStackLinear=1,
		igDimGroupTypeChainLlinear=2,
		igDimGroupTypeStackAngular=3,
		igDimGroupTypeChainAngular=4,
		igDimGroupTypeCoordinate=5,
		igDimGroupTypeSDiameter=6
	}
	#endregion  // Enum DimGroupTypeConstants

	#region Enum DimLimitTextArrangmentConstants
	public enum DimLimitTextArrangmentConstants
	{
		igDimStyleLimitTextHorizontal=1,
		igDimStyleLimitTextVertical=2,
		igDimStyleLimitTextAbove=3,
		igDimStyleLimitBottom=4
	}
	#endregion  // Enum DimLimitTextArrangmentConstants

	#region Enum DimLinearUnitConstants
	/// <summary>
	/// Starts at 1, so the default 0 names no unit and fails Enum.IsDefined.
	/// </summary>
	public enum DimLinearUnitConstants
	{
		igDimStyleLinearFtIn=1,
		igDimStyleLinearMeters=2,
		igDimStyleLinearMM=3,
		igDimStyleLinearCM=4,
		igDimStyleLinearInches=5,
		igDimStyleLinearFeet=6,
		igDimStyleDecimalUnits=7
	}
	#endregion  // Enum DimLinearUnitConstants

	#region Enum DimNTSTypeConstants
	public enum DimNTSTypeConstants
	{
		igDimStyleNTSNone=1,
		igDimStyleNTSUnderline=2,
		igDimStyleNTSZigzag=3,
		igDimStyleNTSText=4
	}
	#endregion  // Enum DimNTSTypeConstants

	#region Enum DimOffsetLeaderTypeConstants
	public enum DimOffsetLeaderTypeConstants
	{
		igDimStyleOffsetLeaderLine=1,
		igDimStyleDimOffsetlinewise=2,
		igDimStyleOffsetLdrBeforeTolerance=3
	}
	#endregion  // Enum DimOffsetLeaderTypeConstants

	#region Enum DimProjArcConstants
	public enum DimProjArcConstants
	{
		igDimProjArcNone=1,
		igDimProjArcStart=2,
		igDimProjArcEnd=3
	}
	#endregion  // Enum DimProjArcConstants

	#region Enum DimProjDisplayTypeConstants
	/// <summary>
	/// igDimStyleProjLineBoth is 3, the OR of Orig (1) and Meas (2), and None is 0. Each end can
	/// therefore be tested as its own bit: (value &amp; igDimStyleProjLineMeas) != 0 holds for both
	/// 2 and 3.
	/// </summary>
	public enum DimProjDisplayTypeConstants
	{
		igDimStyleProjLineNone=0,
		igDimStyleProjLineOrig=1,
		igDimStyleProjLineMeas=2,
		igDimStyleProjLineBoth=3
	}
	#endregion  // Enum DimProjDisplayTypeConstants

	#region Enum DimProjTolZonePositionConstants
	public enum DimProjTolZonePositionConstants
	{
		igDimStyleProjTolZoneInLine=1,
		igDimStyleProjTolZoneBelow=2
	}
	#endregion  // Enum DimProjTolZonePositionConstants

	#region Enum DimRoundOffTypeConstants
	public enum DimRoundOffTypeConstants
	{
		igDimStyleDecimal=1,
		igDimStyleFraction=2
	}
	#endregion  // Enum DimRoundOffTypeConstants

	#region Enum DimScaleModeConstants
	public enum DimScaleModeConstants
	{
		/// <summary>
		/// Zero, the default, is manual scaling.
		/// </summary>
		igDimStyleScaleManual=0,
		igDimStyleScaleAutomatic=1
	}
	#endregion  // Enum DimScaleModeConstants

	#region Enum DimSurfTextureLaySymTypeConstants
	public enum DimSurfTextureLaySymTypeConstants
	{
		igDimSurfaceFinishLayNone=1,
		igDimSurfaceFinishLayPerpendicular=2,
		igDimSurfaceFinishLayVtParallel=3,
		igDimSurfaceFinishLayHzParallel=4,
		igDimSurfaceFinishLayCrossed=5,
		igDimSurfaceFinishLayCircular=6,
		igDimSurfaceFinishLayRadial=7,
		igDimSurfaceFinishLayParticulate=8,
		igDimSurfaceFinishLayMulti=9
	}
	#endregion  // Enum DimSurfTextureLaySymTypeConstants

	#region Enum DimSurfTextureSymTypeConstants
	public enum DimSurfTextureSymTypeConstants
	{
		igDimSurfaceFinishBasic=1,
		igDimSurfaceFinishMachined=2,
		igDimSurfaceFinishNoMaterialRemoval=3,
		igDimSurfaceFinishBasicHz=4,
		igDimSurfaceFinishMachinedHz=5,
		igDimSurfaceFinishNoMaterialRemovalHz=6
	}
	#endregion  // Enum DimSurfTextureSymTypeConstants

	#region Enum DimSymbolPositionConstants
	public enum DimSymbolPositionConstants
	{
		igDimStyleSymbolNone=1,
		igDimStyleSymbolBefore=2,
		igDimStyleSymbolAfter=3,
		igDimStyleSymbolInside=4
	}
	#endregion  // Enum DimSymbolPositionConstants

	#region Enum DimTermDisplayTypeConstants
	/// <summary>
	/// Uses the same layout as DimProjDisplayTypeConstants: None is 0, and Both (3) equals Orig (1)
	/// | Meas (2).
	/// </summary>
	public enum DimTermDisplayTypeConstants
	{
		igDimStyleTermNone=0,
		igDimStyleTermOrig=1,
		igDimStyleTermMeas=2,
		igDimStyleTermBoth=3
	}
	#endregion  // Enum DimTermDisplayTypeConstants

	#region Enum DimTermTypeConstants
	public enum DimTermTypeConstants
	{
		igDimStyleTermHollow=1,
		igDimStyleTermFilled=2,
		igDimStyleTermOpen=3,
		igDimStyleTermSlash=4,
		igDimStyleTermBackSlash=5,
		igDimStyleTermBlank=6,
		igDimStyleTermDot=7,
		igDimStyleTermCircle=8,
		igDimStyleTermNone=9,
		igDimStyleTermMark=10
	}
	#endregion  // Enum DimTermTypeConstants

	#region Enum DimTextFontStyleConstants
	public enum DimTextFontStyleConstants
	{
		igDimStyleFontNormal=1,
		igDimStyleFontBold=2,
		igDimStyleFontItalic=3,
		igDimStyleFontItalicBold=4
	}
	#endregion  // Enum DimTextFontStyleConstants

	#region Enum DimTextOrientationConstants
	public enum DimTextOrientationConstants
	{
		igDimStyleTextHorizontal=1,
		igDimStyleTextVertical=2,
		igDimStyleTextParallel=3,
		igDimStyleTextPerpendicular=4,
		igDimStyleTextOrientLeft=5
	}
	#endregion  // Enum DimTextOrientationConstants

	#region Enum DimTextPositionConstants
	public enum DimTextPositionConstants
	{
		igDimStyleTextAbove=1,
		igDimStyleTextEmbedded=2,
		igDimStyleTextPositionCent=3,
		igDimStyleTextHorizontal=4
	}
	#endregion  // Enum DimTextPositionConstants

	#region Enum DimToleranceZoneTypeConstants
	public enum DimToleranceZoneTypeConstants
	{
		igDimToleranceZoneNone=0,
		igDimToleranceZoneProjected=1,
		igDimToleranceZoneTangentPlane=2,
		igDimToleranceZoneFreeState=3
	}
	#endregion  // Enum DimToleranceZoneTypeConstants

	#region Enum DimTypeConstants
	/// <summary>
	/// igDimTypeSDiameter is 9 here, while igDimGroupTypeSDiameter in DimGroupTypeConstants is 6.
	/// Similar names do not share numbers across these enums.
	/// </summary>
	public enum DimTypeConstants
	{
		igDimTypeLinear=1,
		igDimTypeRadial=2,
		igDimTypeAngular=3,
		igDimTypeRDiameter=4,
		igDimTypeCDiameter=5,
		igDimTypeArcLength=6,
		igDimTypeArcAngle=7,
		igDimTypeCoordinate=8,
		igDimTypeSDiameter=9,
		// Named by 123's dimension menu; its engine number is in no file.
		igDimTypeAngularRound=10
	}
	#endregion  // Enum DimTypeConstants

	#region Enum DimViewCuttingPlaneDisplayTypeConstants
	public enum DimViewCuttingPlaneDisplayTypeConstants
	{
		igDimViewCuttingPlaneLineDisplayTo=1,
		igDimViewCuttingPlaneLineDisplayFrom=2
	}
	#endregion  // Enum DimViewCuttingPlaneDisplayTypeConstants

	#region Enum DimViewPlaneDisplayTypeConstants
	public enum DimViewPlaneDisplayTypeConstants
	{
		igDimViewPlaneLineDisplaySingle=1,
		igDimViewPlaneLineDisplayDouble=2
	}
	#endregion  // Enum DimViewPlaneDisplayTypeConstants

	#region Enum DimWeldDashLineTypeConstants
	/// <summary>
	/// Zero, the default, is no dash line.
	/// </summary>
	public enum DimWeldDashLineTypeConstants
	{
		igDimWeldDashLineNone=0,
		igDimWeldDashLineAbove=1,
		igDimWeldDashLineBelow=2
	}
	#endregion  // Enum DimWeldDashLineTypeConstants

	#region Enum DimWeldTailTypeConstants
	public enum DimWeldTailTypeConstants
	{
		igDimWeldTailNone=0,
		igDimWeldTailOpen=1,
		igDimWeldTailClosed=2
	}
	#endregion  // Enum DimWeldTailTypeConstants

	#region Enum DimWeldTreatmentTypeConstants
	public enum DimWeldTreatmentTypeConstants
	{
		igDimWeldTreatmentNone=0,
		igDimWeldTreatmentFlush=1,
		igDimWeldTreatmentConcave=2,
		igDimWeldTreatmentConvex=3,
		igDimWeldTreatmentSmoothBlend=4,
		igDimWeldTreatmentPermBacking=5,
		igDimWeldTreatmentRemBacking=6
	}
	#endregion  // Enum DimWeldTreatmentTypeConstants

	#region Enum DimWeldTypeConstants
	/// <summary>
	/// For values 1 through 21, each bottom member is its top member plus 21, so igDimWeldTopFillet
	/// (1) pairs with igDimWeldBottomFillet (22) and igDimWeldTopFoldJoint (21) with
	/// igDimWeldBottomFoldJoint (42). The four butt entries from 43 to 46 break that pattern, with
	/// top and bottom differing by 2. Code that switches a weld's side by adding or subtracting 21
	/// has to treat those four apart.
	/// </summary>
	public enum DimWeldTypeConstants
	{
		igDimWeldTypeNone=0,
		igDimWeldTopFillet=1,
		igDimWeldTopSpot=2,
		igDimWeldTopSeam=3,
		igDimWeldTopBevel=4,
		igDimWeldTopVGroove=5,
		igDimWeldTopSlot=6,
		igDimWeldTopSquare=7,
		igDimWeldTopUGroove=8,
		igDimWeldTopFlangeEdge=9,
		igDimWeldTopFlangeCorner=10,
		igDimWeldTopBacking=11,
		igDimWeldTopJGroove=12,
		igDimWeldTopFlareV=13,
		igDimWeldTopFlareBevel=14,
		igDimWeldTopSurfacing=15,
		igDimWeldTopSteepFlankedBevel=16,
		igDimWeldTopSteepFlankedV=17,
		igDimWeldTopEdgeWeld=18,
		igDimWeldTopSurfaceJoint=19,
		igDimWeldTopInclinedJoint=20,
		igDimWeldTopFoldJoint=21,
		igDimWeldBottomFillet=22,
		igDimWeldBottomSpot=23,
		igDimWeldBottomSeam=24,
		igDimWeldBottomBevel=25,
		igDimWeldBottomVGroove=26,
		igDimWeldBottomSlot=27,
		igDimWeldBottomSquare=28,
		igDimWeldBottomUGroove=29,
		igDimWeldBottomFlangeEdge=30,
		igDimWeldBottomFlangeCorner=31,
		igDimWeldBottomBacking=32,
		igDimWeldBottomJGroove=33,
		igDimWeldBottomFlareV=34,
		igDimWeldBottomFlareBevel=35,
		igDimWeldBottomSurfacing=36,
		igDimWeldBottomSteepFlankedBevel=37,
		igDimWeldBottomSteepFlankedV=38,
		igDimWeldBottomEdgeWeld=39,
		igDimWeldBottomSurfaceJoint=40,
		igDimWeldBottomInclinedJoint=41,
		igDimWeldBottomFoldJoint=42,
		igDimWeldTopSingleVButt=43,
		igDimWeldTopSingleBevelButt=44,
		igDimWeldBottomSingleVButt=45,
		igDimWeldBottomSingleBevelButt=46
	}
	#endregion  // Enum DimWeldTypeConstants



	#region Enum DisplayPriorityConstants
	/// <summary>
	/// Members span -128 to 127, the range of a signed byte, with the default 0 between them. The
	/// highlight and handle priorities, 64 and 65, sit in the upper half below the maximum.
	/// Enum.GetValues sorts by unsigned magnitude, so igDisplayPriorityMinimum is listed last, not
	/// first.
	/// </summary>
	public enum DisplayPriorityConstants
	{
		igDisplayPriorityDefault=0,
		igDisplayPriorityMinimum=-128,
		igDisplayPriorityMaximum=127,
		igDisplayPriorityRADHighlight=64,
		igDisplayPriorityRADHandles=65
	}
	#endregion  // Enum DisplayPriorityConstants

	#region Enum DisplayTypeConstant
	/// <summary>
	/// This name differs from DisplayTypeConstants only by the final s, but it numbers from 0 and
	/// adds -1 for "not specified". A cast through int between the two enums shifts the meaning:
	/// igIconDisplay (1) becomes igDisplayTypeContents (1).
	/// </summary>
	public enum DisplayTypeConstant
	{
		igNotSpecifiedDisplay=-1,
		igContentsDisplay=0,
		igIconDisplay=1
	}
	#endregion  // Enum DisplayTypeConstant

	#region Enum DisplayTypeConstants
	/// <summary>
	/// Counts from 1, so default(DisplayTypeConstants) is 0 and names no member. Map to and from
	/// DisplayTypeConstant by name.
	/// </summary>
	public enum DisplayTypeConstants
	{
		igDisplayTypeContents=1,
		igDisplayTypeIcon=2,
		igDisplayTypeThumbnail=3
	}
	#endregion  // Enum DisplayTypeConstants

	#region Enum DistanceAlongIndexConstants
	public enum DistanceAlongIndexConstants
	{
		igDistanceAlongIndexStart=0,
		igDistanceAlongIndexEnd=1
	}
	#endregion  // Enum DistanceAlongIndexConstants

	#region Enum DockingFlagsConstants
	/// <summary>
	/// These are bits, so several sides combine: igDockableOnTop | igDockableOnBottom is 3, and 0
	/// means not dockable. DockingLocationConstants numbers the same sides sequentially, so the
	/// numbers do not match across the two enums. For example, igDockOnRight is 4, which as a flag
	/// here is igDockableOnLeft.
	/// </summary>
	public enum DockingFlagsConstants
	{
		igNotDockable=0,
		igDockableOnTop=1,
		igDockableOnBottom=2,
		igDockableOnLeft=4,
		igDockableOnRight=8
	}
	#endregion  // Enum DockingFlagsConstants

	#region Enum DockingLocationConstants
	/// <summary>
	/// This enum holds one position at a time, with 0 meaning floating. These are not bits:
	/// igDockOnTop | igDockOnBottom gives 3, which is igDockOnLeft.
	/// </summary>
	public enum DockingLocationConstants
	{
		igFloat=0,
		igDockOnTop=1,
		igDockOnBottom=2,
		igDockOnLeft=3,
		igDockOnRight=4
	}
	#endregion  // Enum DockingLocationConstants

	#region Enum DocumentAccess
	/// <summary>
	/// Zero, the default, is igReadWrite, so an unset access value of this type means read-write.
	/// </summary>
	public enum DocumentAccess
	{
		igReadWrite=0,
		igReadOnly=1,
		igReadExclusive=2
	}
	#endregion  // Enum DocumentAccess

	#region Enum DocumentOpenActionConstants
	public enum DocumentOpenActionConstants
	{
		igCreatedDocument=1,
		igOpenedDocument=2,
		igOpenedLinkedDocument=3,
		igOpenedEmbeddedDocument=4,
		igEditInPlaceEmbeddedDocument=5
	}
	#endregion  // Enum DocumentOpenActionConstants

	#region Enum DocumentOpenTypeConstants
	/// <summary>
	/// Starts at 1, so even "unknown" is explicit, and the default 0 names no member.
	/// </summary>
	public enum DocumentOpenTypeConstants
	{
		igDocOpenTypeUnknown=1,
		igDocOpenTypeNew=2,
		igDocOpenTypeLinked=3,
		igDocOpenTypeEmbedded=4,
		igDocOpenTypeFromStorage=5,
		igDocOpenTypeFromClip=6,
		igDocOpenTypeTemplate=7
	}
	#endregion  // Enum DocumentOpenTypeConstants

	#region Enum DocumentTypeConstants
	/// <summary>
	/// Only 1 and 4 are members. The values 2 and 3 cast to this type are unnamed, and
	/// Enum.IsDefined reports false for them.
	/// </summary>
	public enum DocumentTypeConstants
	{
		igNativeDocument=1,
		igRADDocument=4
	}
	#endregion  // Enum DocumentTypeConstants

	#region Enum DragDropEventConstants
	/// <summary>
	/// These are sequential event codes from 1 to 5, not bits, so only one event is carried per
	/// value.
	/// </summary>
	public enum DragDropEventConstants
	{
		igDragEnter=1,
		igDragOver=2,
		igDragLeave=3,
		igDrop=4,
		igDropFinished=5
	}
	#endregion  // Enum DragDropEventConstants

	#region Enum DynamicGridSpacingConstants
	public enum DynamicGridSpacingConstants
	{
		igDynamicGridFine=0,
		igDynamicGridNormal=1,
		igDynamicGridCoarse=2
	}
	#endregion  // Enum DynamicGridSpacingConstants

	#region Enum DynamicsLineStyleConstants
	public enum DynamicsLineStyleConstants
	{
		igDynamicsLineStyleSolid=0,
		igDynamicsLineStyleDashed=1,
		// Below: names the code uses for styles the members above don't name; each has a value of its own.
		dsDotted3=2,
		dsDemolish=3
	}
	#endregion  // Enum DynamicsLineStyleConstants

	#region Enum DynamicsLineWeightConstants
	public enum DynamicsLineWeightConstants
	{
		igDynamicsLineWeightThin=0,
		igDynamicsLineWeightThick=1,
		igDynamicsLineWeightHeavy=2,
		// A name the code uses that the members above don't name; it has a value of its own.
		dsAutoLineWeight=3
	}
	#endregion  // Enum DynamicsLineWeightConstants

	#region Enum EndCapTypeConstants
	public enum EndCapTypeConstants
	{
		igEndCapTypeRound=0,
		igEndCapTypeSquare=1,
		igEndCapTypeFlat=2,
		igEndCapTypeTriangle=3
	}
	#endregion  // Enum EndCapTypeConstants

	#region Enum ErrorStatusConstants
	/// <summary>
	/// igOverDefinedNotConsistent is 3, the OR of the other two, so a status can be tested bit by
	/// bit: (status &amp; igNotConsistent) != 0 holds for both 2 and 3. There is no zero member, so
	/// 0 matches no status.
	/// </summary>
	public enum ErrorStatusConstants
	{
		igOverDefined=1,
		igNotConsistent=2,
		igOverDefinedNotConsistent=3
	}
	#endregion  // Enum ErrorStatusConstants

	#region Enum EventType
	/// <summary>
	/// These are sequential codes from 0 to 9, not bits, so OR-ing two events gives an unrelated
	/// member. For example, igEventCut | igEventCopy is 7, which is igEventCopy itself.
	/// </summary>
	public enum EventType
	{
		igEventRightMouseClick=0,
		igEventSelectModify=1,
		igEventPropertyChange=2,
		igEventDoubleClick=3,
		igEventDragDrop=4,
		igEventOther=5,
		igEventCut=6,
		igEventCopy=7,
		igEventPaste=8,
		igEventDelete=9,
		// Below: names the code uses for events the members above don't name; each has a value of its own.
		EvCOMMAND_AID=10,
		EvINFOCUS=11
	}
	#endregion  // Enum EventType

	#region Enum ExtendResultsConstants
	/// <summary>
	/// igExtendBoth (3) is igExtendFirst | igExtendSecond, and igExtendNone is 0, so each side
	/// works as its own bit.
	/// </summary>
	public enum ExtendResultsConstants
	{
		igExtendNone=0,
		igExtendFirst=1,
		igExtendSecond=2,
		igExtendBoth=3
	}
	#endregion  // Enum ExtendResultsConstants

	#region Enum FilePropertiesTabConstants
	/// <summary>
	/// Each tab is a single bit, so several tabs combine: igFilePropertiesGeneral |
	/// igFilePropertiesUnits is 9. There is no zero member.
	/// </summary>
	public enum FilePropertiesTabConstants
	{
		igFilePropertiesGeneral=1,
		igFilePropertiesSummary=2,
		igFilePropertiesStatistics=4,
		igFilePropertiesUnits=8,
		igFilePropertiesBrowserHome=16
	}
	#endregion  // Enum FilePropertiesTabConstants

	#region Enum FlagsToSetConstants
	/// <summary>
	/// Eight single bits from 1 to 128, so any set fits in one byte; igStyleFlagUseColor |
	/// igStyleFlagUseWidth is 3. With no zero member, 0 stands for no flag set.
	/// </summary>
	public enum FlagsToSetConstants
	{
		igStyleFlagUseColor=1,
		igStyleFlagUseWidth=2,
		igStyleFlagUseLineStyle=4,
		igStyleFlagUseLocate=8,
		igStyleFlagUseDisplay=16,
		igStyleFlagUseUseClearColor=32,
		igStyleFlagUseClearWidth=64,
		igStyleFlagUseClearLineStyle=128
	}
	#endregion  // Enum FlagsToSetConstants

	#region Enum FontTypeConstants
	/// <summary>
	/// 4 is declared before 1, but source order has no effect on values. Enum.GetValues returns
	/// igFontTypeMicrostation (1) before igFontTypeTrue (4).
	/// </summary>
	public enum FontTypeConstants
	{
		igFontTypeTrue=4,
		igFontTypeMicrostation=1
	}
	#endregion  // Enum FontTypeConstants

	#region Enum FrameShapeConstants
	public enum FrameShapeConstants
	{
		igRectangularFrame=1,
		igEllipticalFrame=2,
		igBoundaryFrame=3
	}
	#endregion  // Enum FrameShapeConstants

	#region Enum Geom2dFormConstants
	/// <summary>
	/// These are sequential codes, and the default 0 is igGeom2dFormUnknown.
	/// </summary>
	public enum Geom2dFormConstants
	{
		igGeom2dFormUnknown=0,
		igGeom2dFormOpen=1,
		igGeom2dFormClosed=2,
		igGeom2dFormClosedWithTangents=3,
		igGeom2dFormClosedWithCurvature=4,
		igGeom2dFormClosedWithTorsion=5,
		igGeom2dFormClosedPeriodic=6
	}
	#endregion  // Enum Geom2dFormConstants

	#region Enum Geom2dOrientationConstants
	public enum Geom2dOrientationConstants
	{
		igGeom2dOrientClockwise=0,
		igGeom2dOrientCounterClockwise=1
	}
	#endregion  // Enum Geom2dOrientationConstants

	#region Enum Geom2dScopeConstants
	public enum Geom2dScopeConstants
	{
		igGeom2dScopeUnknown=0,
		igGeom2dScopePlaner=1,
		igGeom2dScopeColinear=2,
		igGeom2dScopeDegenerate=3,
		igGeom2dScopeNonplaner=4
	}
	#endregion  // Enum Geom2dScopeConstants

	#region Enum GridTypeConstants
	public enum GridTypeConstants
	{
		igGridDynamic=0,
		igGridStatic=1
	}
	#endregion  // Enum GridTypeConstants

	#region Enum HandleStyleConstants
	/// <summary>
	/// Shapes alternate between hollow and solid, so each even value is hollow and the next odd
	/// value is its solid form. value | 1 therefore gives the solid variant: igHandleDiamondHollow
	/// (2) becomes igHandleDiamondSolid (3).
	/// </summary>
	public enum HandleStyleConstants
	{
		igHandleSquareHollow=0,
		igHandleSquareSolid=1,
		igHandleDiamondHollow=2,
		igHandleDiamondSolid=3,
		igHandleOctagonHollow=4,
		igHandleOctagonSolid=5,
		igHandlePlusHollow=6,
		igHandlePlusSolid=7,
		igHandleXShapedHollow=8,
		igHandleXShapedSolid=9
	}
	#endregion  // Enum HandleStyleConstants

	#region Enum HandleType
	/// <summary>
	/// Every member except igHandleNone and igNullHandle is a single bit, and those two are both 0.
	/// ToString of 0 may give either name, and a switch cannot hold a case for each. A writeable
	/// origin handle is igHandleWriteable | igHandleOrigin, which is 66.
	/// </summary>
	public enum HandleType
	{
		igHandleNone=0,
		igHandleReadOnly=1,
		igHandleWriteable=2,
		igHandleInvisible=4,
		igHandleRotate=8,
		igHandleConnectedToNext=16,
		igHandleConnectedToPrevious=32,
		igHandleOrigin=64,
		igNullHandle=0
	}
	#endregion  // Enum HandleType

	#region Enum HighlightTypeConstants
	/// <summary>
	/// Only 0 and 3 are members, so the values 1 and 2 cast to this type are unnamed.
	/// </summary>
	public enum HighlightTypeConstants
	{
		igHighlightStandard=0,
		igHighlightSelected=3,
		// Below: names the code uses for types the members above don't name; each has a value of its own.
		HighlightTypeBlinkForeground=4,
		VOLATILE=5,
		HighlightVertex=6
	}
	#endregion  // Enum HighlightTypeConstants

	#region Enum HorizontalBreakLineDirectionConstants
	public enum HorizontalBreakLineDirectionConstants
	{
		igLeft=0,
		igRight=1
	}
	#endregion  // Enum HorizontalBreakLineDirectionConstants

	#region Enum IsometricViewConstants
	public enum IsometricViewConstants
	{
		igIsometricViewFront=0,
		igIsometricViewRight=1,
		igIsometricViewTop=2
	}
	#endregion  // Enum IsometricViewConstants

	#region Enum JoinTypeConstants
	public enum JoinTypeConstants
	{
		igJoinTypeRound=0,
		igJoinTypeMiter=1,
		igJoinTypeBevel=2
	}
	#endregion  // Enum JoinTypeConstants

	#region Enum KeyPointType
	/// <summary>
	/// The low bits 1 to 64 name point kinds, while 16384 and 32768 are two high bits kept apart
	/// from them so they can be OR-ed onto a kind. For example, igKeyPointCenter |
	/// igKeyPointNonDefining is 16388. igNullKeyPoint (0) is the empty set, and every value fits in
	/// 16 bits.
	/// </summary>
	public enum KeyPointType
	{
		igKeyPointStart=1,
		igKeyPointEnd=2,
		igKeyPointCenter=4,
		igKeyPointMajorAxis=8,
		igKeyPointMinorAxis=16,
		igKeyPointMiddle=32,
		igKeyPointPointOnly=64,
		igKeyPointNonDefining=16384,
		igKeyPointCallback=32768,
		igNullKeyPoint=0,
		// A name the code uses for a key point the members above don't name; it has a value of its own.
		eKeyPointBoundingboxMidleft=128
	}
	#endregion  // Enum KeyPointType

	#region Enum KeyStateConstants
	/// <summary>
	/// Each key or button is a bit, so holding Shift with the left button gives igShift |
	/// igLButton, which is 5. igNoKeyState is its own bit, 32, and not 0, so a state of 0 and
	/// igNoKeyState compare unequal.
	/// </summary>
	public enum KeyStateConstants
	{
		igLButton=1,
		igRButton=2,
		igShift=4,
		igControl=8,
		igMButton=16,
		igNoKeyState=32
	}
	#endregion  // Enum KeyStateConstants

	#region Enum KeypointIndexConstants
	/// <summary>
	/// Indexes restart at 0 for each kind of element, so a value has meaning only together with the
	/// element it indexes. For example, 1 is igArcStart for an arc, igCircleMajorAxis for a circle
	/// and igLineEnd for a line. Because many names share a number, ToString and Enum.GetName
	/// cannot recover the intended name from the value.
	/// </summary>
	public enum KeypointIndexConstants
	{
		igArcCenter=0,
		igArcStart=1,
		igArcEnd=2,
		igArcMiddle=3,
		igCircleCenter=0,
		igCircleMajorAxis=1,
		igEllipseArcCenter=0,
		igEllipseArcStart=1,
		igEllipseArcEnd=2,
		igEllipseArcMajor=3,
		igEllipseArcMinor=4,
		igEllipseCenter=0,
		igEllipseMajor=1,
		igEllipseMinor=2,
		igLineStart=0,
		igLineEnd=1,
		igLineMiddle=2
	}
	#endregion  // Enum KeypointIndexConstants

	#region Enum LeadingTypeConstants
	/// <summary>
	/// Many members share values. 2 is igLinespacingAbsoluteTile, igLinespacingAbsoluteDescender
	/// and igLinespacingLeadingTile; 18 has five names and 16 has four. The value alone cannot tell
	/// these names apart, so ToString may print any of them and a switch holds only one case per
	/// number. The values fall into the groups 0 to 2, 16 to 18, 32, and 48 to 50.
	/// </summary>
	public enum LeadingTypeConstants
	{
		igLinespacingAbsoluteCap=0,
		igLinespacingAbsoluteAscender=1,
		igLinespacingAbsoluteTile=2,
		igLinespacingAbsoluteDescender=2,
		igLinespacingAbsoluteBaseline=32,
		igLinespacingFractionCap=16,
		igLinespacingFractionAscender=17,
		igLinespacingFractionTile=18,
		igLinespacingFractionDescender=18,
		igLinespacingFractionBaseline=18,
		igMetricsLinespacingFractionCap=16,
		igMetricsLinespacingFractionCapAscent=17,
		igMetricsLinespacingFractionTile=18,
		igMetricsLinespacingFractionCapDescent=16,
		igLinespacingLeadingCap=0,
		igLinespacingLeadingAscender=1,
		igLinespacingLeadingTile=2,
		igLinespacingDotCap=16,
		igLinespacingDotAscender=17,
		igLinespacingDotTile=18,
		igLinespacingDistanceBaseline=32,
		igLinespacingDistanceCap=48,
		igLinespacingDistanceAscender=49,
		igLinespacingDistanceTile=50
	}
	#endregion  // Enum LeadingTypeConstants

	#region Enum Level Logging
	/// <summary>
	/// Severity rises with the value, from 0 for information to 2 for errors, so levels can be
	/// compared directly: level &gt;= LevelLogging.LogError keeps only errors. The default 0 is
	/// LogInformation.
	/// </summary>
	public enum LevelLogging
	{
		LogInformation = 0,
		LogUserError   = 1,
		LogError       = 2,
	}
	#endregion // Enum Level Logging


	#region Enum NewWindowOptions
	/// <summary>
	/// Each option is a bit, so options combine with |; for example, igNewWindowContainer |
	/// igNewWindowVisible is 9. Opposite pairs such as Visible and Invisible, or Persistent and
	/// Transient, are separate bits, and the type itself does not keep both from being set at once.
	/// </summary>
	public enum NewWindowOptions
	{
		igNewWindowContainer=1,
		igNewWindowServer=2,
		igNewWindowLocalServer=4,
		igNewWindowVisible=8,
		igNewWindowInvisible=16,
		igNewWindowPersistent=32,
		igNewWindowTransient=64
	}
	#endregion  // Enum NewWindowOptions

	#region Enum OLEActionTypeConstant
	/// <summary>
	/// Zero, the default, is igOLEReplaceSource.
	/// </summary>
	public enum OLEActionTypeConstant
	{
		igOLEReplaceSource=0,
		igOLERefreshSource=1
	}
	#endregion  // Enum OLEActionTypeConstant

	#region Enum OLEInsertionTypeConstant
	/// <summary>
	/// The value 2 is skipped, so 2 cast to this type is unnamed. igOLENone is 3, not 0, so the
	/// default 0 is igOLELinked rather than none.
	/// </summary>
	public enum OLEInsertionTypeConstant
	{
		igOLELinked=0,
		igOLEEmbedded=1,
		igOLENone=3,
		igOLESharedEmbedded=4
	}
	#endregion  // Enum OLEInsertionTypeConstant

	#region Enum OLETypesAllowedConstants
	/// <summary>
	/// igLinkedOrEmbedded is 3, igLinked | igEmbedded, so (allowed &amp; igEmbedded) != 0 is true
	/// for both igEmbedded and igLinkedOrEmbedded. The numbering differs from
	/// OLEInsertionTypeConstant, where linked is 0 and embedded is 1.
	/// </summary>
	public enum OLETypesAllowedConstants
	{
		igLinked=1,
		igEmbedded=2,
		igLinkedOrEmbedded=3
	}
	#endregion  // Enum OLETypesAllowedConstants

	#region Enum OLEUpdateOptionConstant
	/// <summary>
	/// Zero, the default, is igOLEAutomatic, so an unset update option of this type means
	/// automatic.
	/// </summary>
	public enum OLEUpdateOptionConstant
	{
		igOLEAutomatic=0,
		igOLEFrozen=1,
		igOLEManual=2
	}
	#endregion  // Enum OLEUpdateOptionConstant

}  // End of namespace Valnovex.RAD2D
