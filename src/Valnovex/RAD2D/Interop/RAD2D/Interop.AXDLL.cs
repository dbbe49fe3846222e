/*
 * Declares late-bound COM views of a drafting engine's command objects, so managed code can read
 * and change a command's settings, look commands up in a collection and register new ones. Every
 * member is marked InternalCall on an IDispatch interface, so the runtime forwards each property
 * access or call as an IDispatch invocation keyed by its DispId, and no managed body ever runs.
 * Given a Commands object, a caller can index or enumerate it to reach Command objects, or call
 * AddStandardCommand or AddMacroCommand with an int id (typically a CommandConstants value cast to
 * int) and a CommandActiveTypeConstants value. The enums only supply the numbers that cross that
 * boundary.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D {

    /// <summary>
    /// The Guid identifies this interface to the COM object, and DefaultMember names _CmdID, whose
    /// DispId 0 is the IDispatch default value. A late-bound caller that reads the object itself as
    /// a value therefore receives _CmdID.
    /// </summary>
    [ComImport, Guid("F837C3EE-8292-4A94-8B0E-277055B6399A"), DefaultMember("_CmdID"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Command {
        /// <summary>
        /// Application and Parent come back as IDispatch pointers typed object, so callers must
        /// cast them or use dynamic before calling anything on them.
        /// </summary>
        [DispId(1)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] set; }

        [DispId(2)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IDispatch)] [DispId(2)] set; }

        /// <summary>
        /// CmdID (DispId 3) and _CmdID (DispId 0) are separate dispatch entries, and each is read
        /// or written through its own id.
        /// </summary>
        [DispId(3)]
        int CmdID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] set; }

        [DispId(0)]
        int _CmdID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] set; }

        [DispId(4)]
        bool Enabled { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] set; }

        [DispId(5)]
        bool Checked { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] set; }

        [DispId(6)]
        ObjectType Type { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] set; }

        [DispId(7)]
        UIActiveTypeConstants UIActiveType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] set; }

        /// <summary>
        /// CmdType takes CommandActiveTypeConstants, the same enum that AddStandardCommand and
        /// AddMacroCommand accept for their CmdType argument.
        /// </summary>
        [DispId(8)]
        CommandActiveTypeConstants CmdType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(8)] set; }

        /// <summary>
        /// This and the other string properties are marshalled as COM BSTRs in both directions.
        /// </summary>
        [DispId(9)]
        string CLSID { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(9)] set; }

        [DispId(10)]
        string Argument { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(10)] set; }

        [DispId(11)]
        string Prompt { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(11)] set; }

        [DispId(12)]
        string HelpFile { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(12)] set; }

        [DispId(13)]
        string ToolTip { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(13)] set; }

        [DispId(14)]
        string CommandMessage { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(14)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(14)] set; }

        [DispId(15)]
        bool IsDynamic { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(15)] set; }

        [DispId(16)]
        bool IsActiveInPlace { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(16)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(16)] set; }

        [DispId(17)]
        int HelpID { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(17)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(17)] set; }

        [DispId(18)]
        string CategoryName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(18)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] [DispId(18)] set; }

        /// <summary>
        /// Delete is a dispatch method rather than a property, so it is invoked with no arguments
        /// at DispId 19 and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        void Delete();
    }

    /// <summary>
    /// Values are fixed explicitly and declared out of numeric order. igtUnknown is 0, so
    /// default(CommandActiveTypeConstants), or an unassigned field of this type, reads as
    /// igtUnknown.
    /// </summary>
    public enum CommandActiveTypeConstants {
        igtApplication = 1,
        igtCommand = 2,
        igtDocument = 3,
        igtMainFrame = 4,
        igtUnknown = 0
    }

    /// <summary>
    /// Every member has an explicit int value, and declaration order says nothing about numeric
    /// order. Two pairs share a number, so a switch cannot give both names of a pair their own case
    /// labels, because the compiler rejects duplicate case values. For such a value, Enum.GetName
    /// or ToString returns only one of the names.
    /// </summary>
    public enum CommandConstants {
        igcmdAlignmentIndicator = 0x2C26,
        igcmdAddLeader = 0x2AC8,
        igcmdArcByCenter = 0x2A97,
        igcmdArcBy3Points = 0x2A96,
        igcmdArcTangent = 0x2A95,
        igcmdAssociativeOffset = 0x2B0C,
        igcmdBalloon = 0x2AC9,
        igcmdBringtoFront = 0x2AB7,
        igcmdChamfer = 0x2AAC,
        igcmdChangeToolbarOnOff = 0x290E,
        igcmdCircleByCenter = 0x2A9A,
        igcmdCircleBy3Points = 0x2A99,
        igcmdCircleTangent = 0x2A98,
        igcmdCircularPattern = 0x2AB0,
        igcmdContextHelp = 0xE145,
        igcmdContinuousPanView = 0x27E7,
        igcmdContinuousZoomArea = 0x27E6,
        igcmdContinuousZoomIn = 0x27E8,
        igcmdContinuousZoomOut = 0x27E9,
        igcmdCurve = 0x2A9E,
        igcmdDimensionAlign = 0x2AF2,
        igcmdDimensionAlong = 0x2AA8,
        igcmdDimensionAngleBetween = 0x2AA6,
        igcmdDimensionAxis = 0x2AA7,
        igcmdDimensionCoordinate = 0x2AA3,
        igcmdDimensionDistanceAlong = 0x2AF0,
        igcmdDimensionDistanceBetween = 0x2AA5,
        igcmdDimensionSmart = 0x2AA2,
        igcmdDimensionSymmetric = 0x2AA4,
        igcmdDisplayRelationships = 0x27E2,
        igcmdEditCopy = 0xE122,
        igcmdEditCut = 0xE123,
        igcmdEditDelete = 0x2774,
        igcmdEditDeleteSheet = 0x277A,
        igcmdEditOLELinks = 0xE201,
        igcmdEditPaste = 0xE125,
        igcmdEditPasteSpecial = 0xE127,
        igcmdEditProperties = 0x277C,
        igcmdEditRedo = 0xE12C,
        igcmdEditRedoList = 0x277F,
        /// <summary>
        /// 0x2775 is shared with igcmdSelectAll, so casting that number back to the enum gives a
        /// value equal to both members.
        /// </summary>
        igcmdEditSelectAllInView = 0x2775,
        igcmdEditUndo = 0xE12B,
        igcmdEditUndoList = 0x277E,
        igcmdEllipseByCenter = 0x2A9C,
        igcmdEllipseBy3Points = 0x2A9B,
        igcmdExtendToIntersection = 0x2ACF,
        igcmdFileClose = 0xE102,
        igcmdFileNew = 0xE100,
        igcmdFileOpen = 0xE101,
        igcmdFilePrint = 0xE107,
        igcmdFileProperties = 0x9c41,
        igcmdFileSave = 0xE103,
        igcmdFileSaveAs = 0xE104,
        igcmdFileSendMail = 0xE10C,
        igcmdFileSheetSetup = 0x2712,
        igcmdFill = 0x2B50,
        igcmdFillet = 0x2AAB,
        igcmdFilletRectangle = 0x2AF1,
        igcmdFitView = 0x27DA,
        igcmdFormatText = 0x28A3,
        igcmdFreeForm = 0x2AA0,
        igcmdFreeSketch = 0x2AA1,
        igcmdGridDisplay = 0x27DD,
        igcmdGridSnap = 0x27DE,
        igcmdGroupObjects = 0x2AAD,
        igcmdHelp = 0xE142,
        /// <summary>
        /// 0x283D is shared with igcmdToolsCharacterMap, so the engine receives the identical id
        /// whichever of the two names is passed.
        /// </summary>
        igcmdInsertFontChar = 0x283D,
        igcmdInsertNewSheet = 0x283E,
        igcmdInsertObject = 0xE200,
        igcmdInsertRaster = 0x283F,
        igcmdLabelToolbarOnOff = 0x290D,
        igcmdLine = 0x2A94,
        igcmdLineArc = 0x2B51,
        igcmdMainToolbarOnOff = 0xE800,
        igcmdMaintainRelationships = 0x2910,
        igcmdMeasure = 0x2AA9,
        igcmdMeasureArea = 0x2AAA,
        igcmdMeasureDistanceAlong = 0xDEFB,
        igcmdMirror = 0x2AB3,
        igcmdMove = 0x2AB2,
        igcmdOffset = 0x2AB4,
        igcmdPanView = 0x27DB,
        igcmdPinPointToolbarOnOff = 0x2906,
        igcmdPoint = 0x2A9F,
        igcmdPreviousView = 0x27D8,
        igcmdPullUp = 0x2AB9,
        igcmdPushDown = 0x2ABA,
        igcmdQuickView = 0x27EA,
        igcmdRectangle = 0x2A9D,
        igcmdRectangularPattern = 0x2AAF,
        igcmdRelationshipCollinear = 0x2AC2,
        igcmdRelationshipConcentric = 0x2AC3,
        igcmdRelationshipConnect = 0x2ABC,
        igcmdRelationshipEqual = 0x2AC0,
        igcmdRelationshipHorizVert = 0x2ABD,
        igcmdRelationshipLocked = 0x2AC4,
        igcmdRelationshipParallel = 0x2ABB,
        igcmdRelationshipPerpendicular = 0x2ABE,
        igcmdRelationshipSymmetric = 0x2AC1,
        igcmdRelationshipTangent = 0x2ABF,
        igcmdRotate = 0x2AB1,
        igcmdScale = 0x2AB5,
        /// <summary>
        /// Equal to igcmdEditSelectAllInView, so comparing against either name gives the same
        /// result.
        /// </summary>
        igcmdSelectAll = 0x2775,
        igcmdSelecttool = 0xDEFA,
        igcmdSendtoBack = 0x2AB8,
        /// <summary>
        /// Because this member is 0, default(CommandConstants) and an unassigned CommandConstants
        /// field both equal igcmdSeparator.
        /// </summary>
        igcmdSeparator = 0,
        igcmdSheetTabMenu = 0x2C2D,
        igcmdStatusBarOnOff = 0xE801,
        igcmdSymbolsToolbar = 0x2ACE,
        igcmdTextBox = 0x2AC5,
        igcmdTipOfTheDay = 0x29CE,
        igcmdToolbarsDialog = 0x9C49,
        /// <summary>
        /// Equal to igcmdInsertFontChar, so both names pass the same number.
        /// </summary>
        igcmdToolsCharacterMap = 0x283D,
        igcmdToolsCustomize = 0x9C4A,
        igcmdToolsDisplayManager = 0x27DC,
        igcmdToolsLayerGroups = 0x2C2B,
        igcmdToolsLayers = 0x27E5,
        igcmdToolsMacro = 0x2909,
        igcmdToolsOptions = 0x290C,
        igcmdToolsSmartSketch = 0x290B,
        igcmdToolsSymbolBrowse = 0x2C2C,
        igcmdToolsVariables = 0x2908,
        igcmdTrimCorner = 0x2ACD,
        igcmdTrimObject = 0x2ACC,
        igcmdUngroupObjects = 0x2AAE,
        igcmdViewBackgroundSheet = 0x27E3,
        igcmdViewWorkingSheets = 0x27E4,
        igcmdWindowCascade = 0xE132,
        igcmdWindowNew = 0xE130,
        igcmdWindowRefresh = 0x296C,
        igcmdWindowTileHoriz = 0xE133,
        igcmdWindowTileVert = 0xE134,
        igcmdZoomArea = 0x27D9,
        igcmdZoomIn = 0x27E0,
        igcmdZoomOut = 0x27E1,
        /// <summary>
        /// The only negative member. The underlying type is int, so it casts to -1 when passed as a
        /// CmdID.
        /// </summary>
        igcmdPopup = -1
    }

    /// <summary>
    /// These plain values run from 0 to 4 but are declared out of order. There is no Flags
    /// attribute, so ToString names only exact member values. default(CommandTypeConstants) is
    /// igCmdTypeAlways.
    /// </summary>
    public enum CommandTypeConstants {
        igCmdTypeAlways = 0,
        igCmdTypeDocumentExists = 2,
        igCmdTypeNoSelectSet = 4,
        igCmdTypeSelectSetExists = 1,
        igCmdTypeWindowIsActive = 3
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach run over the collection. The runtime maps
    /// GetEnumerator to the member at DispId -4, the standard IDispatch new-enum id that _NewEnum
    /// carries, and the items it yields are objects that must be cast to Command.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("185FF0A0-61FC-4810-BEEF-093B50D86B62")]
    public interface Commands : IEnumerable {
        [DispId(-4)]
        object _NewEnum { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(-4)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IUnknown)] [DispId(-4)] set; }

        [DispId(1)]
        object Application { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] set; }

        [DispId(2)]
        object Parent { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.IDispatch)] [DispId(2)] set; }

        /// <summary>
        /// Count is read through DispId 3 on each access, so a loop bound taken from it reflects
        /// the collection only at the moment it was read.
        /// </summary>
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] set; }

        /// <summary>
        /// DispId 0 makes this indexer the collection's default member. The index is boxed into a
        /// VARIANT, so an int or a string passes through unchanged, and which kinds of index the
        /// engine accepts is decided on its side.
        /// </summary>
        [IndexerName("_Item"), DispId(0)]
        Command this[[MarshalAs(UnmanagedType.Struct)] object index] { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] get; }

        /// <summary>
        /// Arguments travel in declared order. HelpFile is an optional VARIANT: if it is omitted,
        /// C# passes Type.Missing, which interop marshals as a missing-parameter VARIANT.
        /// IsActiveInPlace is a plain bool here, unlike in AddMacroCommand, so a value must always
        /// be given.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        Command AddStandardCommand(int CmdID, CommandActiveTypeConstants CmdType, [MarshalAs(UnmanagedType.BStr)] string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, [MarshalAs(UnmanagedType.BStr)] string argList, [MarshalAs(UnmanagedType.BStr)] string DLLName, [MarshalAs(UnmanagedType.Struct), Optional] object HelpFile);

        /// <summary>
        /// Both HelpFile and IsActiveInPlace are optional VARIANTs here, so either may be omitted.
        /// A bool passed for IsActiveInPlace is boxed and sent as a VARIANT boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        Command AddMacroCommand(int CmdID, CommandActiveTypeConstants CmdType, [MarshalAs(UnmanagedType.BStr)] string ProgID, [MarshalAs(UnmanagedType.Struct), Optional] object HelpFile, [MarshalAs(UnmanagedType.Struct), Optional] object IsActiveInPlace);

        /// <summary>
        /// get_Item calls DispId 6, a separate dispatch entry from the DispId 0 indexer, although
        /// both take a VARIANT index and return a Command.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(6)]
        Command get_Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
}
