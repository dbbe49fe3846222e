/*
 * Declares the managed side of a late-bound COM automation surface for a 2D CAD document model:
 * three dispatch-only interfaces and the enums their members take or return. Each interface is
 * marked InterfaceType(2), so the runtime sends every call through IDispatch::Invoke by the
 * member's DispId rather than by vtable slot; member order therefore does not drive dispatch, but
 * every DispId must match the server's. The two collection interfaces share one shape: an
 * enumerator, a count, an owning Document and integer-indexed item access. OffsetRelation2d
 * carries general graphic-object members plus its own Distance and Side. No method has a managed
 * body; the COM runtime supplies every call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{
    /// <summary>
    /// Collection interface that reports, for each index, whether that entry was inserted. The Guid
    /// is the IID that a cast of a COM object to this type queries for, so the cast fails unless
    /// the server answers to it. TypeLibType(4096) is the dispatchable flag.
    /// </summary>
    [ComImport, Guid("04194BC8-6379-11D2-B569-080036C1D103"), TypeLibType(4096), InterfaceType(2)]
    public interface ModifiedObjects
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The property is typed object and the
        /// interface has no GetEnumerator, so foreach over the interface does not compile; a caller
        /// must read this value and cast the enumerator itself.
        /// </summary>
        [DispId(-4)]
        object _NewEnum { [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] set; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(4)]
        Document Document { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        /// <summary>
        /// TypeLibFunc(64) hides this method from type-library browsers. The argument is marshalled
        /// as a raw IUnknown pointer rather than as a dispatch VARIANT.
        /// </summary>
        [TypeLibFunc(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void _Initialize([MarshalAs(UnmanagedType.IUnknown)] object lpEnumObjs);
        /// <summary>
        /// Index access under DispId 3; the item comes back as an IDispatch and reaches C# as a
        /// plain object that the caller must cast.
        /// </summary>
        [DispId(3)]
        object this[int index]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// SpecialName and the get_ prefix mark a parameterized property, IsObjectInserted, in the
        /// type library. C# cannot declare named indexed properties, so it appears as a method
        /// taking the same int index as the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5), SpecialName]
        bool get_IsObjectInserted(int index);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound clients writing coll(i)
        /// reach this method. C# callers must name it or use the DispId 3 indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item(int index);
    }

    /// <summary>
    /// TypeLibType(0x10) hides the enum in browsers. The values are distinct powers of two and can
    /// be OR-ed: igNewWindowContainer | igNewWindowVisible gives 9. The enum has no FlagsAttribute,
    /// so ToString on 9 returns "9", not the two names.
    /// </summary>
    [TypeLibType((short)0x10)]
    public enum NewWindowOptions : int
    {
        igNewWindowContainer = 1,
        igNewWindowServer = 2,
        igNewWindowLocalServer = 4,
        igNewWindowVisible = 8,
        igNewWindowInvisible = 0x10,
        igNewWindowPersistent = 0x20,
        igNewWindowTransient = 0x40,
    }

    /// <summary>
    /// Every member carries TypeLibVar(0x40), the hidden flag. The values run 0 to 4 and are single
    /// choices, not bits: OR-ing igNotifyWhenWriteable (1) with igNotifyWhenAvailable (2) gives 3,
    /// which is igNoNotify.
    /// </summary>
    [TypeLibType((short)0x10)]
    public enum NotifyOption : int
    {
        [TypeLibVar((short)0x40)]
        igNotifyWhenReadable = 0,
        [TypeLibVar((short)0x40)]
        igNotifyWhenWriteable = 1,
        [TypeLibVar((short)0x40)]
        igNotifyWhenAvailable = 2,
        [TypeLibVar((short)0x40)]
        igNoNotify = 3,
        [TypeLibVar((short)0x40)]
        igNotifyWhenExclusive = 4,
    }

    public enum OLEActionTypeConstant : int
    {
        igOLEReplaceSource = 0,
        igOLERefreshSource = 1,
    }

    /// <summary>
    /// No member has value 2. A cast such as (OLEInsertionTypeConstant)2 still compiles and
    /// ToString returns "2".
    /// </summary>
    public enum OLEInsertionTypeConstant : int
    {
        igOLELinked = 0,
        igOLEEmbedded = 1,
        igOLENone = 3,
        igOLESharedEmbedded = 4,
    }

    /// <summary>
    /// igLinkedOrEmbedded equals igLinked | igEmbedded, 1 | 2 = 3, so a bit test for 1 or 2 matches
    /// it as well.
    /// </summary>
    public enum OLETypesAllowedConstants : int
    {
        igLinked = 1,
        igEmbedded = 2,
        igLinkedOrEmbedded = 3,
    }

    public enum OLEUpdateOptionConstant : int
    {
        igOLEAutomatic = 0,
        igOLEFrozen = 1,
        igOLEManual = 2,
    }

    /// <summary>
    /// Same collection shape as ModifiedObjects, with an Application property added and the DispIds
    /// shifted to make room for it.
    /// </summary>
    [ComImport, Guid("7A8D679C-3241-11D4-B75B-080036C1D103"), TypeLibType(4096), InterfaceType(2)]
    public interface ObjectCollection
    {
        [DispId(-4)]
        object _NewEnum { [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] set; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        Document Document { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [TypeLibFunc(64), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void _Initialize([MarshalAs(UnmanagedType.IUnknown)] object lpEnumObjs);
        /// <summary>
        /// Index access under DispId 5; DispId 0 below is the default member that late-bound
        /// callers reach with coll(i).
        /// </summary>
        [DispId(5)]
        object this[int index]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item(int index);
    }

    /// <summary>
    /// Type tags that objects return from their Type property, as OffsetRelation2d.Type does. The
    /// values are opaque 32-bit identifiers; compare members only by name, because neither order
    /// nor the spacing between values carries meaning here.
    /// </summary>
    public enum ObjectType : int
    {
        igArc2d = -1654322688,
        igBsplineCurve2d = -1803336960,
        igCircle2d = -1876241792,
        igComplexString2d = 928044128,
        igFittedCurve2d = -822504112,
        igEllipticalArc2d = -566911424,
        igEllipse2d = -1555480560,
        igLine2d = 760091584,
        igLineString2d = -126503776,
        igPoint2d = -1728529392,
        igRectangle2d = 910407728,
        igBoundary2d = 515045920,
        igSymbol2d = 1906059870,
        igGroup = -637360432,
        igTextBox = 2004510816,
        igHorizontalRelation2d = -280074960,
        igVerticalRelation2d = -83892864,
        igPointOnRelation2d = 273497200,
        igParallelRelation2d = 463670656,
        igPerpendicularRelation2d = 640124384,
        igKeyPointRelation2d = 768508992,
        igIntersectRelation2d = 1166881824,
        igSetRelation2d = 769466240,
        igTangentRelation2d = 709097856,
        igFixRelation2d = -902087584,
        igHorizontalAlignRelation2d = -401894992,
        igVerticalAlignRelation2d = -1179755088,
        igConcentricRelation2d = 1679388272,
        igSymmetricRelation2d = -1337543808,
        igEqualRelation2d = -1337543803,
        igColinearRelation2d = -1337543801,
        igFilletRelation2d = -367594016,
        igChamferRelation2d = 1650559520,
        igOffsetRelation2d = -1164898928,
        igFlexSetRelation2d = 279928288,
        igOffsetWithHintRelation2d = -328272172,
        igDimension = 488188096,
        igLeader = 1421415312,
        /// <summary>
        /// The TypeLibVar(0x40) entries are hidden only in type-library browsers; they remain
        /// ordinary values that code can compare against.
        /// </summary>
        [TypeLibVar((short)0x40)]
        igDatumFrame = -1727514096,
        [TypeLibVar((short)0x40)]
        igFeatureControlFrame = 77832960,
        [TypeLibVar((short)0x40)]
        igSurfaceFinishTexture = 1546072208,
        [TypeLibVar((short)0x40)]
        igWeldSymbol = -42581280,
        igBalloon = 384307874,
        [TypeLibVar((short)0x40)]
        igCenterMark = 505332096,
        [TypeLibVar((short)0x40)]
        igCenterLine = 505332097,
        igSmartFrame2d = 1532309040,
        igSheetWindow = -945616692,
        igSheet = 1028092896,
        igBackdrop = 1261248592,
        igDocument = 2130689632,
        igLayer = -310847136,
        igLayerGroup = -12618560,
        igVariable = -646299728,
        igAttributeSets = -1744936112,
        igAttributeSet = -1744936111,
        igAttribute = -1744936110,
        igFillStyle = 1207747377,
        igHatchPatternStyle = 1207747378,
        igTextCharStyle = 1207747379,
        igTextStyle = 1207747380,
        igLinearStyle = 1617945632,
        igLinearPattern = -1817329616,
        igPointStyle = 459239585,
        igStroke = -1497633853,
        igArcGeometry2d = -1277595685,
        igBSplineCurveGeometry2d = 384280999,
        igCircleGeometry2d = -1239177342,
        igEllipseGeometry2d = -1801785327,
        igEllipticalArcGeometry2d = 384280993,
        igLineGeometry2d = -108649046,
        igPointGeometry2d = -45653919,
        igRectangleGeometry2d = 384280996,
        igLineStringGeometry2d = -1056322319,
        igVector = 666215474,
        igTransform = -983297967,
        igAddIn = -69359228,
        igApplication = -1418062080,
        igDialogBar = -990982573,
        igDialogbarControl = -990982567,
        igDynamicsDisplay2d = -1911842877,
        igHighlightList = 431570965,
        igLocateFilter = -2115247550,
        igLocateTree = 155444484,
        igMenuControl = 1795531079,
        igSection = -1821673744,
        igSelectSet = -1343917919,
        igSheetSetup = 474881841,
        igToolBar = 425014595,
        igToolbarControl = 425014599,
        igUnitsOfMeasure = -1869924320,
        igVariableList = 761723400,
        igViewFilterSet = 1547758401,
        igSimpleDependencyObject = -1253130051,
        igSimpleGraphicsBag = 1412436700,
        igSimpleAssociativeSegmentedStyle = 575062436,
        igPrinter = -1023074289,
        igActiveXControlWindow = -741551547,
        igSmartMouse = -445665943,
        igSymbolDocument = 169669181,
        igTransformServices = 2035534108,
        // Below: names the code uses on this enum; those that Valnovex.RAD2D.ObjectType holds keep its value, the others have a value of their own.
        igROTGeomEllipticalArcObject = 1,
        igSymbolProperties = 10,
        igRelation = 11,
        igRelation2d = 12,
        igRelationHintDistance = 13,
        igRelationHint2d = 14,
        igRelationHintDistance2d = 15,
        igRelationHintOffset = 16,
        igRelationHintDistance3d = 17,
        igRelationHintOffset2d = 18,
        igRelationPoint = 19,
        igRelationPoint2d = 20,
        igRelationHintLine2d = 21,
        igRelationHintOffset3d = 22,
        igRelationHintPoint2d = 23,
        igRelationHintArc2d = 24,
        igRelationHintCircle2d = 25,
        igRelationHintLine3d = 26,
        igRelationHintPoint3d = 27,
        igRelationHintArc3d = 28,
        igRelationHintCircle3d = 29,
        igRelationOffsetHint2d = 30,
        igRelationOffset2d = 31,
        igRelationDistanceAlong2d = 32,
        /// <summary>
        /// This large value is separate from igRelationDistanceAlong2d (32), so the two names never
        /// compare equal.
        /// </summary>
        igDistanceAlongRelation2d = 1980473185,
        igMidRelationType = 33,
        igSymTransRelationType = 34,
        igLocatedRelationType = 35,
        igIndependentXRelationType = 36,
        igDependentXRelationType = 37,
        igConstLengthRelationType = 38,
        igAbsAngleRelationType = 39,
        igRelAngleRelationType = 40,
        igAnchorRelationType = 41,
        igBoundedIndependentXRelationType = 42,
        igFixedLengthDependentXRelationType = 43,
        igAntiParallelRelationType = 44,
        igAbsTangentRelationType = 45,
        igRelTangentRelationType = 46,
        igRelativeAngleRelationType = 47,
        igConnectRelationType = 48,
        igTransientType = 49,
        /// <summary>
        /// Zero is igUnknownType, so default(ObjectType) and any unassigned ObjectType field read
        /// as igUnknownType.
        /// </summary>
        igUnknownType = 0,
        igRadCircumCircleCBIntType = 50,
        igRadCircumMRIntType = 51,
        igRadInCircleCBIntType = 52,
        igRadInCircleMRIntType = 53,
        igRadSemiPerimeterIntType = 54,
        igRadTriangleAreaIntType = 55,
        igRad3PointsAngleIntType = 56,
        igRad2xSymmetryIntType = 57,
        igRadCircularPolygonIntType = 58,
        igRadConstantIntType = 59,
        igRadPointOnCircleIntType = 60,
        igRadPointOnEllipseIntType = 61,
        igRadCircleTangencyPtIntType = 62,
        igRadPCTangencyToCircleIntType = 63,
        igRadTangentPointsToCircleIntType = 64,
        igRadFourPoints2LinesIntType = 65,
        igRadIntersectionPointIntType = 66,
        igRadCircularSequenceIntType = 67,
        igRadArcLengthCBIntType = 68,
        /// <summary>
        /// Values 69 to 71 have no name; a Type reading one of them matches no member here.
        /// </summary>
        igRadPropertyType = 72,
        igDependencyNetworkObject = 74,
        igDimensionStyle = 1207747390,
        igCm = 75,
        igNullObject = 78,
        AssocGraph = 91,
        igCommand = -130563090,
        igMenu = 1795531075,
        igEnvironment = 1797954500,
        igObjectAny = 96,
        igTextEdit = 89,
        /// <summary>
        /// These three names share the consecutive values 100 to 102.
        /// </summary>
        RAD_DOCUMENTS = 100,
        RAD_DOCUMENT_WINDOW = 101,
        RAD_DOCUMENT_WINDOWS = 102,
        igLocateNodes = 620594657,
    }

    /// <summary>
    /// TypeLibType(0x10) hides the enum in browsers; its three values 0 to 2 are single choices.
    /// </summary>
    [TypeLibType((short)0x10)]
    public enum OccurrenceUpdateType : int
    {
        igUpdateIsImmediat = 0,
        igUpdateOnRequest = 1,
        igUpdateOnSave = 2,
    }

    /// <summary>
    /// Dispatch interface for an offset relation between 2D objects. Among its properties only
    /// Visible, Distance and Side have setters; every other property is read-only.
    /// </summary>
    [ComImport, Guid("74A9ED10-436D-11D3-88B0-0800366D6A03"), TypeLibType(4096), InterfaceType(2)]
    public interface OffsetRelation2d
    {
        /// <summary>
        /// TypeLibFunc(1) is the restricted flag, which keeps this method out of reach of macro and
        /// scripting clients; it returns an IDispatch as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(0x60010000)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object _RelationParent();
        /// <summary>
        /// Read this count first and use it to bound the index passed to GetRelatedObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2c0)]
        void GetRelatedObjectCount(out int Count);
        /// <summary>
        /// Returns the related object through an out IDispatch and an int Keypoint_Index alongside
        /// it. The index is passed in as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2bf)]
        void GetRelatedObject([In] int index, [MarshalAs(UnmanagedType.IDispatch)] out object GraphicObject, out int Keypoint_Index);
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(2)]
        int index { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)] get; }
        /// <summary>
        /// IndexerName makes the CLR property name Name, with RecurseFlag as its parameter. DispId
        /// 0 makes this the default member, so late-bound default access returns this BStr.
        /// UnmanagedType.Struct marshals the object argument as a VARIANT.
        /// </summary>
        [IndexerName("Name"), DispId(0)]
        string this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RecurseFlag]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Returns an ObjectType tag; compare it against the enum members, not against raw numbers.
        /// </summary>
        [DispId(5)]
        ObjectType Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        bool Visible { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)] [param: In] set; }
        /// <summary>
        /// ZOrder has only a getter; the BringToFront, BringForward, SendToBack and SendBackward
        /// methods below are the means this interface offers to change it.
        /// </summary>
        [DispId(7)]
        int ZOrder { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)] get; }
        /// <summary>
        /// A parameterized Key property exposed as a method, taking the same optional VARIANT
        /// RecurseFlag as the Name indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Key([In, Optional, MarshalAs(UnmanagedType.Struct)] object RecurseFlag);
        [DispId(9)]
        Document Document { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        DependencyObjects Dependencies { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        AssociativeSegmentedStyles DependentSegmentedStyles { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Copy and Cut carry TypeLibFunc(0x40), hidden in browsers but still callable through
        /// their DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6001000f), TypeLibFunc(0x40)]
        void Copy();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010010), TypeLibFunc(0x40)]
        void Cut();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010011)]
        void Delete();
        /// <summary>
        /// Takes a from point and a to point as four doubles, in the order XFrom, YFrom, XTo, YTo.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010012), TypeLibFunc(0x40)]
        void Move([In] double XFrom, [In] double YFrom, [In] double XTo, [In] double YTo);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010013), TypeLibFunc(0x40)]
        void scale([In] double Factor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010014), TypeLibFunc(0x40)]
        void ScaleObject([In] double Factor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010015), TypeLibFunc(0x40)]
        void Rotate([In] double Angle, [In] double x, [In] double y);
        /// <summary>
        /// The IntPtr goes across with no marshalling, so the memory it points to must stay valid
        /// until the call returns. Transform below takes a Transform interface instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010016), TypeLibFunc(0x40)]
        void _Transform([In] IntPtr transf);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010017), TypeLibFunc(0x40)]
        void Transform([In, MarshalAs(UnmanagedType.Interface)] Transform Transform);
        /// <summary>
        /// Returns the extent through four out doubles: minimum X and Y first, then maximum X and
        /// Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010018), TypeLibFunc(0x40)]
        void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);
        /// <summary>
        /// Both distances are optional VARIANTs; the copy comes back as an IDispatch that the
        /// caller must cast.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x60010019)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate([In, Optional, MarshalAs(UnmanagedType.Struct)] object XDistance, [In, Optional, MarshalAs(UnmanagedType.Struct)] object YDistance);
        /// <summary>
        /// The mirror line is given by two points (X1, Y1) and (X2, Y2); the optional
        /// BooleanCopyFlag is passed as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(0x6001001a)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Mirror([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BooleanCopyFlag);
        [DispId(0x6001001b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BringToFront();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x6001001c)]
        void BringForward();
        [DispId(0x6001001d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendToBack();
        [DispId(0x6001001e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SendBackward();
        [DispId(0x6001001f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Select();
        /// <summary>
        /// Read-write under DispId 730, which is decimal; Side below uses 0x2db, the next id.
        /// </summary>
        [DispId(730)]
        double Distance { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(730)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(730)] [param: In] set; }
        /// <summary>
        /// Takes and returns OffsetSideConstants values.
        /// </summary>
        [DispId(0x2db)]
        OffsetSideConstants Side { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2db)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2db)] [param: In] set; }
        /// <summary>
        /// DispId 0xfff9 returns the attribute-set collection as a COM interface.
        /// </summary>
        [DispId(0xfff9)]
        AttributeSets AttributeSets { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfff9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A parameterized property taking a set name as a BStr; the bool it returns states whether
        /// a set by that name is present.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xfffc), SpecialName]
        bool get_IsAttributeSetPresent([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }

    /// <summary>
    /// Two pairs of sides: values 0 and 1 are left and right, and values 2 and 3 are inside and
    /// outside.
    /// </summary>
    public enum OffsetSideConstants : int
    {
        igOffsetSideBspLeft = 0,
        igOffsetSideBspRight = 1,
        igOffsetSideEllipseInside = 2,
        igOffsetSideEllipseOutside = 3,
    }
}
