/*
 * Declares a COM interface that managed code uses to drive a native two-dimensional symbol object.
 * The runtime builds a wrapper from these declarations and forwards each call to the native
 * object. Strings cross as BSTRs, loosely typed arguments as VARIANTs, and object arguments as COM
 * interface pointers. The members cover the symbol's settings, parameters and variables, general
 * graphic edits such as move, rotate, scale and key points, embedded-object handling, orientation,
 * line styling and attribute sets. The interface is IUnknown-based, so calls bind by slot position
 * and the declaration order below is part of the contract.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface identifier that QueryInterface uses on the native object; it must match the
    /// native definition exactly, or the cast to this interface fails at run time.
    /// </summary>
    [Guid("86D96280-3C81-11D0-A14B-080036798002")]
    [ComImport]
    [TypeLibType(16)]
    [InterfaceType(1)]
    public interface _IHSymbol2dAutomation
    {
        /// <summary>
        /// Read-only, while the LinearStyle property further down returns the same interface type
        /// and also has a setter; the two are separate slots with separate DispIds.
        /// </summary>
        [DispId(201)]
        LinearStyle Style
        {
            // TypeLibFunc 0x40 is TypeLibFuncFlags.FHidden, which only hides the member from type
            // browsers; it does not change how the call is made.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [TypeLibFunc(0x40)]
            get;
        }

        [DispId(202)]
        bool UseSymbolLayer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(203)]
        string Layer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Each optional object argument is sent as a VARIANT; C# callers may omit it, and the
        /// compiler then passes Type.Missing so the native side sees an absent argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void SetOLEType([In] OLEInsertionTypeConstant insertion, [Optional, MarshalAs(UnmanagedType.Struct), In] object fileName, [MarshalAs(UnmanagedType.Struct), Optional, In] object DefinitionName, [Optional, MarshalAs(UnmanagedType.Struct), In] object UseDateTime);

        /// <summary>
        /// The four bounds come back through separate out parameters, with the same shape as Range
        /// further down; the two are distinct calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetInitialRange(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);

        [DispId(204)]
        LinearStyle LinearStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            [param: In]
            set;
        }

        [DispId(205)]
        bool UsePhotographicStyleScale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(206)]
        bool HandlesSymbolLayers
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(207)]
        string DefinitionName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Takes any IDispatch-capable member object and returns an int key; GetMemberFromKey takes
        /// such a key and hands back an IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetMemberKey([In, MarshalAs(UnmanagedType.IDispatch)] object member);

        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetMemberFromKey([In] int MemberKey);

        [DispId(101)]
        double Angle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(102)]
        bool ScaleFactorLock
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(103)]
        bool AllowRotationByConstraints
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Typed only as object because it is marshaled as a bare IDispatch pointer; callers must
        /// cast or use late binding to reach its members.
        /// </summary>
        [DispId(104)]
        object User
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Returns a Group interface; whether the symbol itself stays in the document afterwards is
        /// up to the native implementation.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Group Convert();

        [DispId(106)]
        int CountOfParameters
        {
            [TypeLibFunc(0x40)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(108)]
        int RepresentationCount
        {
            [TypeLibFunc(0x40)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// IndexerName makes the indexer appear as RepresentationName in metadata, while C# code
        /// still reads it as obj[i]; RepresentationCount gives how many names there are.
        /// </summary>
        [DispId(109)]
        [IndexerName("RepresentationName")]
        string this[[In] int index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The index is a VARIANT, so the caller may pass any value that fits in one; the parameter
        /// object comes back through the out argument, not as the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void GetDefaultParameterValue([MarshalAs(UnmanagedType.Struct), In] object index, [MarshalAs(UnmanagedType.Interface)] out Symbol2dParameter ppValue);

        [DispId(111)]
        string ActiveRepresentation
        {
            [TypeLibFunc(0x40)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// Same VARIANT index convention as GetDefaultParameterValue, with the result also
        /// delivered through the out interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void GetParameter([MarshalAs(UnmanagedType.Struct), In] object index, [MarshalAs(UnmanagedType.Interface)] out Symbol2dParameter ppValue);

        /// <summary>
        /// The parameter index is a 16-bit short here, while GetVariable takes an int index;
        /// callers must narrow explicitly when passing an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void AttachParameterToVariable([In] short parameterIndex, [MarshalAs(UnmanagedType.IDispatch), In] object pVariable);

        /// <summary>
        /// Returned as short, so it fits the short index of AttachParameterToVariable but must be
        /// widened to int for GetVariable.
        /// </summary>
        [DispId(116)]
        short VariablesCount
        {
            [TypeLibFunc(0x40)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Yields two results at once: the parameter index the variable is tied to, and the
        /// variable itself as an IDispatch object.
        /// </summary>
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVariable([In] int variableIndex, out int pParameterIndex, [MarshalAs(UnmanagedType.IDispatch)] out object ppVariable);

        [DispId(118)]
        DrawingObjects DrawingObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(119)]
        string HelpFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(120)]
        int HelpContextID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(121)]
        Actions Actions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(122)]
        Symbol2dParameters Symbol2dParameters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(123)]
        Relationships2d Relationships
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Transform GetTransform();

        [DispId(125)]
        bool HasAvailableServer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitSymbol2dParameters();

        /// <summary>
        /// The type filter is a plain int with no enum type, so the compiler cannot check the value
        /// passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        DrawingObjects DrawingObjectsByType([In] int Type);

        /// <summary>
        /// The objects arrive as one VARIANT, so the caller must unwrap it, usually into an object
        /// array, and use NumObjects alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGeometryServiceObjects(out int NumObjects, [MarshalAs(UnmanagedType.Struct)] out object GeometryServiceObjectsArray);

        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(2)]
        int index
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A parameterized property getter declared as a method, since C# cannot declare named
        /// properties that take arguments; SpecialName keeps its vtable slot as a property
        /// accessor. Callers invoke get_Name directly and may leave out RecurseFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name([MarshalAs(UnmanagedType.Struct), In, Optional] object RecurseFlag);

        [DispId(4)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(5)]
        ObjectType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(6)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(7)]
        int ZOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Same parameterized-getter pattern as get_Name, with the same optional VARIANT flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        string get_Key([MarshalAs(UnmanagedType.Struct), In, Optional] object RecurseFlag);

        [DispId(9)]
        Document Document
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(10)]
        DependencyObjects Dependencies
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(11)]
        AssociativeSegmentedStyles DependentSegmentedStyles
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Copy, Cut and Delete take no arguments; each native failure HRESULT is turned into a
        /// .NET exception, because these declarations leave PreserveSig off.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Moves by the vector between the two points, not to an absolute place. For example, from
        /// (1, 1) to (4, 5) gives an offset of (3, 4).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Move([In] double XFrom, [In] double YFrom, [In] double XTo, [In] double YTo);

        /// <summary>
        /// The lowercase name is kept as declared and holds its own slot next to ScaleObject;
        /// renaming it in C# does not move the slot, but reordering does.
        /// </summary>
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void scale([In] double Factor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ScaleObject([In] double Factor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rotate([In] double Angle, [In] double x, [In] double y);

        /// <summary>
        /// Passes a raw pointer with no marshaling. The caller must supply memory laid out as the
        /// native side expects and keep it alive and fixed for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void _Transform([In] IntPtr transf);

        /// <summary>
        /// The typed counterpart of _Transform; it takes a Transform interface, the same type that
        /// GetTransform returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Transform([MarshalAs(UnmanagedType.Interface), In] Transform Transform);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);

        /// <summary>
        /// Both distances are optional VARIANTs, and the new object comes back as IDispatch, so it
        /// needs a cast before typed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Duplicate([MarshalAs(UnmanagedType.Struct), In, Optional] object XDistance, [MarshalAs(UnmanagedType.Struct), In, Optional] object YDistance);

        /// <summary>
        /// The mirror line runs through (X1, Y1) and (X2, Y2); the optional flag controls copying,
        /// and the returned IDispatch is the result object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Mirror([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, [MarshalAs(UnmanagedType.Struct), In, Optional] object BooleanCopyFlag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BringToFront();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void BringForward();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendToBack();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendBackward();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Select();

        [DispId(301)]
        int KeyPointCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The index selects the key point, counted by KeyPointCount. Coordinates include z even in
        /// this 2D interface, and the point and handle kinds come back through the last two out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetKeyPoint([In] int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType);

        /// <summary>
        /// Writes x, y and z only; the point and handle kinds reported by GetKeyPoint cannot be set
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetKeyPoint([In] int index, [In] double x, [In] double y, [In] double z);

        /// <summary>
        /// TypeLibFunc 1 is FRestricted; the handler is passed as an IDispatch pointer, unlike
        /// _SetCOMKeyPointHandler, which takes an IUnknown pointer.
        /// </summary>
        [TypeLibFunc(0x1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetKeyPointHandler([MarshalAs(UnmanagedType.IDispatch), In] object KeyPointHandler);

        /// <summary>
        /// Marshaled as IUnknown, so any COM object can be passed without going through IDispatch.
        /// </summary>
        [TypeLibFunc(0x1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _SetCOMKeyPointHandler([MarshalAs(UnmanagedType.IUnknown), In] object pKeyPointHandler);

        [DispId(401)]
        string SourceDoc
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(402)]
        string Class
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(403)]
        object Object
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(404)]
        OLEInsertionTypeConstant OLEType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(405)]
        string ObjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(0x40)]
            get;
        }

        [DispId(406)]
        SourceActivateState SourceState
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            get;
        }

        [DispId(407)]
        OLEUpdateOptionConstant UpdateOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(0x40)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();

        /// <summary>
        /// The verb index is an optional VARIANT, so DoVerb() with no argument is a legal call;
        /// ObjectVerbsCount and get_ObjectVerbs describe the available verbs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoVerb([MarshalAs(UnmanagedType.Struct), In, Optional] object VerbIndex);

        [DispId(409)]
        int ObjectVerbsCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Another parameterized getter exposed as a method, with an optional VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ObjectVerbs([MarshalAs(UnmanagedType.Struct), In, Optional] object index);

        [DispId(408)]
        string AlternatePath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// The path is passed by reference as a BSTR, so callers must supply a string variable, not
        /// a literal; [In] marks it as sent to the native side only.
        /// </summary>
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeSource([MarshalAs(UnmanagedType.BStr), In] ref string SourcePath, [In] bool IsLink);

        /// <summary>
        /// Same by-reference BSTR convention as ChangeSource, so the type name must be held in a
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void CreateEmbedFromNew([MarshalAs(UnmanagedType.BStr), In] ref string TypeToCreate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void CreateStaticFromClipboard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void CreateLinkFromClipboard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(0x40)]
        void CreateEmbedFromClipboard();

        /// <summary>
        /// Both accessors carry the FRestricted flag, which marks them in the type library but does
        /// not stop calls from C#.
        /// </summary>
        [DispId(501)]
        DisplayTypeConstant DisplayType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(1)]
            [param: In]
            set;
        }

        [DispId(502)]
        bool NestedDisplay
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(503)]
        bool ContentsLocatable
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(601)]
        double ScaleFactor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// GetOrigin and SetOrigin work on the same x and y pair; the getter uses out parameters
        /// and the setter takes values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetOrigin(out double x, out double y);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOrigin([In] double x, [In] double y);

        /// <summary>
        /// The four values are the components of the two axis direction vectors, X and Y, returned
        /// in the order Xx, Xy, Yx, Yy that SetRotations also expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetRotations(out double Xx, out double Xy, out double Yx, out double Yy);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetRotations([In] double Xx, [In] double Xy, [In] double Yx, [In] double Yy);

        /// <summary>
        /// Takes a caller-owned buffer by raw pointer. Nothing here states its size, so the caller
        /// must allocate enough unmanaged memory before the call and read it back afterwards.
        /// </summary>
        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _GetMatrix([Out] IntPtr pMatrix);

        [TypeLibFunc(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _SetMatrix([In] IntPtr pMatrix);

        [DispId(701)]
        ColorConstants LinearColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(702)]
        double Width
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(703)]
        StyleUnitsConstants Units
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(704)]
        bool Autophase
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(706)]
        int DashGapCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(708)]
        double DashStrokePercent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(710)]
        string LinearName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(712)]
        string DashName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// The argument is a plain int and is required in every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UseActiveStyle([In] int ForFutureUse);

        /// <summary>
        /// The array is marshaled as a SAFEARRAY of doubles and passed by reference; DashCount is a
        /// separate argument, so the marshaler does not keep it in step with the array length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDashGap([In] int DashCount, [In] ref double[] Dashes);

        /// <summary>
        /// Declared [In, Out] by reference, so the caller passes an array variable and reads the
        /// values from it after the call; the array the variable refers to on return may be a new
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDashGap([In] int DashCount, [In, Out] ref double[] Dashes);

        [DispId(65529)]
        AttributeSets AttributeSets
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A parameterized getter as a method: it takes a name as a BSTR and returns a bool, for
        /// use before reading AttributeSets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        bool get_IsAttributeSetPresent([MarshalAs(UnmanagedType.BStr), In] string Name);
    }
}
