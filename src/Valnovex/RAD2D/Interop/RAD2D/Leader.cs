/*
 * Declares a COM dispatch interface that managed code uses to read and change one object held by a
 * COM server: its identity, visibility, vertices, key points, attachment points and connections,
 * plus editing calls such as copy, move, rotate and mirror. The interface has no managed
 * implementation; the runtime supplies it when a COM object is cast to this type, and each call
 * goes through IDispatch::Invoke using the member's DispId. Coordinate data crosses the boundary
 * mostly as separate double out parameters or double arrays. Several features are split into a
 * setter method, a getter method and a read-only behavior property.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The Guid is the interface identifier that a cast on a runtime callable wrapper asks the COM
    /// object for. ComImport means no managed class implements this. TypeLibType 4096 is the
    /// dispatchable flag, and InterfaceType 2 is InterfaceIsIDispatch, so calls are late-bound by
    /// DispId rather than by vtable slot. Member order here therefore does not select the remote
    /// member, but changing any DispId does.
    /// </summary>
    [Guid("E2131930-9043-11CE-93F4-080036373002")]
    [ComImport]
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    public interface Leader
    {
        
        /// <summary>
        /// Returns the owning application as a bare IDispatch object. Callers must cast it to a
        /// concrete interface to use it.
        /// </summary>
        [DispId(201)]
        object Application
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(201)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only. A property and its accessors share one DispId because IDispatch tells a get
        /// from a put by the invoke flags, not by a separate identifier.
        /// </summary>
        [DispId(202)]
        int index
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(202)]
            get;
        }
        
        /// <summary>
        /// C# lets a type declare only one indexer name, so this parameterized property appears as
        /// an indexer renamed to Name. A call reads as obj[flag]. RecurseFlag is passed as a
        /// VARIANT, and because it is Optional a C# caller may omit it and the missing-value marker
        /// is sent instead.
        /// </summary>
        [DispId(200)]
        [IndexerName("Name")]
        string this[[MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object RecurseFlag]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(200)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the container as an untyped IDispatch object, with the same casting requirement
        /// as Application.
        /// </summary>
        [DispId(204)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(204)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Reports the object's kind as an ObjectType enum value, so callers can check it before
        /// casting other untyped results.
        /// </summary>
        [DispId(205)]
        ObjectType Type
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(205)]
            get;
        }
        
        /// <summary>
        /// One of the few read-write members near the top of the interface. The set accessor
        /// carries [In], so the value is only sent to the server.
        /// </summary>
        [DispId(206)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(206)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(206)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only stacking position. It changes only through BringToFront, BringForward,
        /// SendToBack and SendBackward below.
        /// </summary>
        [DispId(207)]
        int ZOrder
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(207)]
            get;
        }
        
        /// <summary>
        /// A second parameterized property written as a SpecialName get_Key method, because the
        /// single allowed indexer name is already taken by Name. It takes the same optional VARIANT
        /// RecurseFlag and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName()]
        [DispId(208)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Key([MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object RecurseFlag);
        
        /// <summary>
        /// Unlike the IDispatch-typed getters, Document and the two collection getters below
        /// marshal as typed interfaces, so no cast is needed.
        /// </summary>
        [DispId(209)]
        Document Document
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(209)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the related dependency objects as a typed collection interface.
        /// </summary>
        [DispId(210)]
        DependencyObjects Dependencies
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(210)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the dependent segmented styles as a typed collection interface.
        /// </summary>
        [DispId(211)]
        AssociativeSegmentedStyles DependentSegmentedStyles
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(211)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Copy, Cut and Delete take no arguments and return nothing. Any failure reaches the
        /// caller only as whatever the runtime raises from the Invoke call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678284)]
        void Copy();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678285)]
        void Cut();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678286)]
        void Delete();
        
        /// <summary>
        /// TypeLibFunc 64 is the hidden flag: the method is callable but hidden from type-library
        /// browsers. The move is given as a pair of points, so the displacement is (XTo minus
        /// XFrom, YTo minus YFrom). For example, from (1, 1) to (4, 5) gives (3, 4).
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678287)]
        [TypeLibFunc(((short)(64)))]
        void Move([In()] double XFrom, [In()] double YFrom, [In()] double XTo, [In()] double YTo);
        
        /// <summary>
        /// Both scale and ScaleObject take a single factor and are hidden. Nothing here says which
        /// reference point the scaling uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(1610678288)]
        void scale([In()] double Factor);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(1610678289)]
        void ScaleObject([In()] double Factor);
        
        /// <summary>
        /// Rotates by Angle about the point (x, y). The unit of Angle is not stated in these
        /// declarations.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(1610678290)]
        void Rotate([In()] double Angle, [In()] double x, [In()] double y);
        
        /// <summary>
        /// Hidden variant that takes a raw native pointer instead of a Transform interface. The
        /// caller must keep whatever it points to alive for the whole call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(1610678291)]
        void _Transform([In()] IntPtr transf);
        
        /// <summary>
        /// Managed-friendly form of _Transform. The Transform object is marshaled as a COM
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678292)]
        [TypeLibFunc(((short)(64)))]
        void Transform([In()] [MarshalAs(UnmanagedType.Interface)] Transform Transform);
        
        /// <summary>
        /// Returns four extents as separate out doubles, in the order XMinimum, YMinimum, XMaximum,
        /// YMaximum. All four are assigned only if the call returns normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678293)]
        void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);
        
        /// <summary>
        /// Both offsets are optional VARIANTs and may be omitted. The result comes back as an
        /// untyped IDispatch object that the caller must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678294)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [TypeLibFunc(((short)(64)))]
        object Duplicate([MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object XDistance, [MarshalAs(UnmanagedType.Struct)] [In()] [Optional()] object YDistance);
        
        /// <summary>
        /// Mirrors across the line through (X1, Y1) and (X2, Y2). BooleanCopyFlag is an optional
        /// VARIANT. The result is returned as an untyped IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678295)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [TypeLibFunc(((short)(64)))]
        object Mirror([In()] double X1, [In()] double Y1, [In()] double X2, [In()] double Y2, [MarshalAs(UnmanagedType.Struct)] [Optional()] [In()] object BooleanCopyFlag);
        
        /// <summary>
        /// BringToFront, BringForward, SendToBack and SendBackward are the only members here that
        /// change stacking. Their effect is observed through ZOrder.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678296)]
        void BringToFront();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678297)]
        void BringForward();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678298)]
        void SendToBack();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678299)]
        void SendBackward();
        
        /// <summary>
        /// Takes no selection options; nothing here shows whether an existing selection is replaced
        /// or extended.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1610678300)]
        void Select();
        
        /// <summary>
        /// The number of key points that can be addressed through GetKeyPoint and SetKeyPoint.
        /// Nothing here states whether indexes are zero-based or one-based.
        /// </summary>
        [DispId(301)]
        int KeyPointCount
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(301)]
            get;
        }
        
        /// <summary>
        /// Returns one key point as three coordinates plus its KeyPointType and HandleType enums,
        /// all through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(302)]
        void GetKeyPoint([In()] int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType);
        
        /// <summary>
        /// Writes only the coordinates of a key point. Its type and handle kind are read with
        /// GetKeyPoint and have no setter here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(303)]
        void SetKeyPoint([In()] int index, [In()] double x, [In()] double y, [In()] double z);
        
        /// <summary>
        /// TypeLibFunc 1 is the restricted flag. The handler is passed as IDispatch here, whereas
        /// _SetCOMKeyPointHandler below passes it as IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(304)]
        [TypeLibFunc(((short)(1)))]
        void SetKeyPointHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object KeyPointHandler);
        
        /// <summary>
        /// Restricted IUnknown-based form of SetKeyPointHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(305)]
        [TypeLibFunc(((short)(1)))]
        void _SetCOMKeyPointHandler([In()] [MarshalAs(UnmanagedType.IUnknown)] object pKeyPointHandler);
        
        /// <summary>
        /// BreakLineDistance and BreakLine, like the other break-line properties, use DispIds in
        /// the 400 range. Those values must stay as declared for Invoke to reach the right member.
        /// </summary>
        [DispId(405)]
        double BreakLineDistance
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(405)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(405)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-write flag exposed as a plain bool.
        /// </summary>
        [DispId(406)]
        bool BreakLine
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(406)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(406)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Both accessors are hidden, unlike the visible BreakLine and BreakLineDistance.
        /// </summary>
        [DispId(407)]
        bool BreakLineDirection
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(407)]
            [TypeLibFunc(((short)(64)))]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(407)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Only the setter of this property is hidden; the getter is not.
        /// </summary>
        [DispId(408)]
        bool Leader
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(408)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(408)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only count that matches what GetVertices reports through its own VertexCount out
        /// parameter.
        /// </summary>
        [DispId(403)]
        int VertexCount
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(403)]
            get;
        }
        
        /// <summary>
        /// The callee supplies both the count and the array. Because they are out parameters, any
        /// array the caller passes in is not sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(404)]
        void GetVertices(out int VertexCount, out double[] Vertices);

        /// <summary>
        /// Carries no DispId or MethodImpl attribute, unlike its neighbors. Its ref parameters need
        /// both values assigned by the caller before the call, and they can be replaced on return.
        /// </summary>
        void GetVerticesEX(ref int VertexCount, ref double[] Vertices);
        
        /// <summary>
        /// The array is passed by ref with [In], so it is copied to the server only. VertexCount is
        /// sent separately from the array's own length.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(409)]
        void SetVertices([In()] int VertexCount, [In()] ref double[] Vertices);
        
        /// <summary>
        /// x and y are out, but z is an [In] ref. The caller must assign z before calling, and z
        /// only travels to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(410)]
        void GetVertex([In()] int index, out double x, out double y, [In()] ref double z);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(411)]
        void SetVertex([In()] int index, [In()] double x, [In()] double y, [In()] double z);
        
        /// <summary>
        /// InsertVertex places a vertex at a given index, while AddVertex takes no index. SetVertex
        /// changes an existing entry and RemoveVertex deletes by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(412)]
        void InsertVertex([In()] int index, [In()] double x, [In()] double y, [In()] double z);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(413)]
        void AddVertex([In()] double x, [In()] double y, [In()] double z);
        
        /// <summary>
        /// Changes the count reported by VertexCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(414)]
        void RemoveVertex([In()] int index);
        
        /// <summary>
        /// Restricted methods from here through _GetComponentIndex work from a point (x, y, z)
        /// rather than an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(415)]
        [TypeLibFunc(((short)(1)))]
        void _InsertVertexByPoint([In()] double x, [In()] double y, [In()] double z);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(416)]
        void _RemoveVertexByPoint([In()] double x, [In()] double y, [In()] double z);
        
        /// <summary>
        /// Keystate is passed as a raw int, and nothing here defines its bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(417)]
        [TypeLibFunc(((short)(1)))]
        void _PositionAnnotation([In()] double x, [In()] double y, [In()] double z, [In()] int Keystate);
        
        /// <summary>
        /// Takes the component index as a uint, whereas the public vertex methods use int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(418)]
        [TypeLibFunc(((short)(1)))]
        void _ModifyAnnotation([In()] double x, [In()] double y, [In()] double z, [In()] uint index, [In()] int Keystate);
        
        /// <summary>
        /// Returns the index as an out uint, which is the same type _ModifyAnnotation accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [DispId(419)]
        void _GetComponentIndex([In()] double x, [In()] double y, [In()] double z, out uint index);
        
        /// <summary>
        /// BreakLineAxisLock and HorizontalBreakLineDirection are read-write enum properties.
        /// </summary>
        [DispId(420)]
        BreakLineAxisLockConstants BreakLineAxisLock
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(420)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(420)]
            [param: In()]
            set;
        }
        
        [DispId(421)]
        HorizontalBreakLineDirectionConstants HorizontalBreakLineDirection
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(421)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(421)]
            [param: In()]
            set;
        }
        
        [DispId(422)]
        bool StartObjectAttachmentLock
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(422)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(422)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            set;
        }
        
        [DispId(423)]
        bool ConnectObjectAttachmentLock
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(423)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(423)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The notation connection is described by a behavior, a type, an object, a point and a key
        /// point ID, spread over DispIds 424 to 428 and 435. The graphic connection mirrors this
        /// over DispIds 429 to 434.
        /// </summary>
        [DispId(424)]
        ConnectionBehaviorConstants NotationConnectionBehavior
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(424)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(424)]
            [param: In()]
            set;
        }
        
        [DispId(425)]
        ConnectionTypeConstants NotationConnectionType
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(425)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(425)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Both directions marshal as IDispatch, so any COM object exposing IDispatch can be
        /// assigned here.
        /// </summary>
        [DispId(426)]
        object NotationConnectionObject
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(426)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(426)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// The notation connection point has only x and y; there is no z here, unlike the
        /// terminator and connect points.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(427)]
        void NotationConnectionGetPoint(out double x, out double y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(428)]
        void NotationConnectionSetPoint([In()] double x, [In()] double y);
        
        /// <summary>
        /// Graphic counterpart of NotationConnectionBehavior.
        /// </summary>
        [DispId(429)]
        ConnectionBehaviorConstants GraphicConnectionBehavior
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(429)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(429)]
            [param: In()]
            set;
        }
        
        [DispId(430)]
        ConnectionTypeConstants GraphicConnectionType
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(430)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(430)]
            [param: In()]
            set;
        }
        
        [DispId(431)]
        object GraphicConnectionObject
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(431)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(431)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(432)]
        void GraphicConnectionGetPoint(out double x, out double y);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(433)]
        void GraphicConnectionSetPoint([In()] double x, [In()] double y);
        
        /// <summary>
        /// Key point ID for the graphic connection. Its notation counterpart is
        /// NotationConnectionKeypointID, at DispId 435 rather than next to the other notation
        /// members.
        /// </summary>
        [DispId(434)]
        int GraphicConnectionKeypointID
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(434)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(434)]
            [param: In()]
            set;
        }
        
        [DispId(435)]
        int NotationConnectionKeypointID
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(435)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(435)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Returns the style as a typed DimStyle interface rather than as IDispatch.
        /// </summary>
        [DispId(501)]
        DimStyle Style
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(501)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The setters use DispIds 520 to 523, and the matching getters use 524 to 527.
        /// SetTerminator pairs with 524, SetFreeSpacePoint with 525, SetConnect with 526 and
        /// SetConnectPoint with 527.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(520)]
        void SetTerminator([In()] [MarshalAs(UnmanagedType.IDispatch)] object TerminatorObj, [In()] double x, [In()] double y, [In()] double z, [In()] bool Keypoint);
        
        /// <summary>
        /// Returns the object, point and Keypoint flag that SetTerminator takes, all through out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(524)]
        void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);
        
        /// <summary>
        /// SetFreeSpacePoint takes only a point, with no object or Keypoint flag, unlike
        /// SetTerminator and SetConnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(521)]
        void SetFreeSpacePoint([In()] double x, [In()] double y, [In()] double z);
        
        [DispId(525)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void GetFreeSpacePoint(out double x, out double y, out double z);
        
        /// <summary>
        /// Same shape as SetTerminator: an IDispatch object, a 3D point and a Keypoint flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(522)]
        [TypeLibFunc(((short)(64)))]
        void SetConnect([In()] [MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In()] double x, [In()] double y, [In()] double z, [In()] bool Keypoint);
        
        [DispId(526)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void GetConnect([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObj, out double x, out double y, out double z, out bool Keypoint);
        
        /// <summary>
        /// Point-only counterpart of SetConnect, read back with GetConnectPoint.
        /// </summary>
        [DispId(523)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void SetConnectPoint([In()] double x, [In()] double y, [In()] double z);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(527)]
        [TypeLibFunc(((short)(64)))]
        void GetConnectPoint(out double x, out double y, out double z);
        
        /// <summary>
        /// Read-only and hidden. It is returned as an untyped IDispatch object.
        /// </summary>
        [DispId(528)]
        object Plane
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(528)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The layer is given as a BSTR in both directions.
        /// </summary>
        [DispId(529)]
        string Layer
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(529)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [DispId(529)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes an attachment behavior but only x and y, with no z. GetStartObject does not return
        /// the behavior; it is read separately from StartAttachmentBehavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(530)]
        void SetStartObject([In()] [MarshalAs(UnmanagedType.IDispatch)] object StartObject, [In()] StartAttachmentBehaviorConstants StartAttachmentBehavior, [In()] double x, [In()] double y, [In()] bool Keypoint);
        
        /// <summary>
        /// Returns the start object, its 2D point and the Keypoint flag through out parameters.
        /// </summary>
        [DispId(531)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void GetStartObject([MarshalAs(UnmanagedType.IDispatch)] out object StartObject, out double x, out double y, out bool Keypoint);
        
        /// <summary>
        /// Read-only. The only way to change it shown here is the StartAttachmentBehavior argument
        /// of SetStartObject.
        /// </summary>
        [DispId(532)]
        StartAttachmentBehaviorConstants StartAttachmentBehavior
        {
            [DispId(532)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
        }
        
        /// <summary>
        /// Connect-end counterpart of SetStartObject, with the same split: the behavior goes in
        /// here and is read back from ConnectAttachmentBehavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(533)]
        [TypeLibFunc(((short)(64)))]
        void SetConnectObject([In()] [MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In()] ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, [In()] double x, [In()] double y, [In()] bool Keypoint);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(534)]
        [TypeLibFunc(((short)(64)))]
        void GetConnectObject([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObject, out double x, out double y, out bool Keypoint);
        
        /// <summary>
        /// Read-only. It is set only through SetConnectObject.
        /// </summary>
        [DispId(535)]
        ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [DispId(535)]
            get;
        }
        
        /// <summary>
        /// A plain 2D start point. ModifyStartPoint below adds the Keypoint, disconnect and
        /// Tolerance options.
        /// </summary>
        [DispId(536)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void SetStartPoint([In()] double x, [In()] double y);
        
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(537)]
        void GetStartPoint(out double x, out double y);
        
        /// <summary>
        /// Tolerance is Optional with no default value. A C# call that omits it passes 0.0 for the
        /// double.
        /// </summary>
        [DispId(538)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModifyStartPoint([In()] double x, [In()] double y, [In()] bool Keypoint, [In()] bool disconnect, [In()] [Optional()] double Tolerance);
        
        /// <summary>
        /// Same shape as ModifyStartPoint, but for the connect point. An omitted Tolerance is
        /// passed as 0.0 here as well.
        /// </summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(539)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModifyConnectPoint([In()] double x, [In()] double y, [In()] bool Keypoint, [In()] bool disconnect, [In()] [Optional()] double Tolerance);
        
        /// <summary>
        /// Returns two IDispatch results through out parameters, Object and ConnectToGroupObject,
        /// where GraphicConnectionObject returns only one.
        /// </summary>
        [DispId(540)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GraphicConnectionObjectEX([MarshalAs(UnmanagedType.IDispatch)] out object Object, [MarshalAs(UnmanagedType.IDispatch)] out object ConnectToGroupObject);
    }
}
