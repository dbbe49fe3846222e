/*
 * Declares a managed view of a COM dispatch interface for a dimension object in a host
 * application, so C# code can read and set its value, text strings, tolerances, display flags, jog
 * and text positions, and related geometry. Every call is routed through IDispatch::Invoke by the
 * DispId on the member, so the number carries the binding and the C# name and position do not.
 * Related items are walked with count-and-index pairs, such as KeyPointCount with GetKeyPoint and
 * GetRelatedObjectCount with GetRelatedObject. Results with more than one part come back through
 * out parameters. Members marked restricted or hidden can still be called here, but type-library
 * browsers keep them out of normal view.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    /// <summary>
    /// ComImport means the type has no managed implementation: instances come from the COM host
    /// wrapped in a runtime callable wrapper, and a cast to this interface asks the object for the
    /// Guid below. That Guid must match the host's interface id exactly, or the cast fails with
    /// InvalidCastException. InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so no vtable
    /// layout is used. Because every call goes through IDispatch::Invoke, reordering members
    /// changes nothing. Changing a DispId, however, sends calls to a different host member.
    /// TypeLibType 4096 is TypeLibTypeFlags.FDispatchable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4096)]
    [System.Runtime.InteropServices.InterfaceType((short)2)]
    [System.Runtime.InteropServices.Guid("3F12B760-2211-11CE-9B15-08003601CEDF")]
    public interface Dimension {
        /// <summary>
        /// The getter returns the object as IDispatch, so C# sees a plain object. Callers must cast
        /// it to a known imported interface or use late binding through dynamic. The same DispId
        /// appears on the property and on its accessor, and the two must stay equal, since the
        /// accessor's id is what Invoke receives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        object Application {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(201)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Read-only integer taken from the host on every access, with no caching on the managed
        /// side. This declaration sets no range or base for the number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        int index {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(202)]
            get;
        }
        /// <summary>
        /// Exposes the parameterized Name property. C# can only declare a property that takes an
        /// argument as an indexer, so IndexerName("Name") gives it its COM name. RecurseFlag is
        /// marshaled as a VARIANT (UnmanagedType.Struct on an object). Because C# has no
        /// empty-bracket indexer call, a caller who wants to leave the flag out passes
        /// System.Type.Missing, which marshals as a missing-argument VARIANT. The string comes back
        /// as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Name")]
        [System.Runtime.InteropServices.DispId(200)]
        string this[[System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RecurseFlag] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(200)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Returned as IDispatch like Application, so the caller casts it to the interface they
        /// expect. Calls on the result go through the same late-bound dispatch path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(204)]
        object Parent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(204)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The enum crosses the dispatch boundary as its underlying integer. A host value that has
        /// no named member in ObjectType still arrives, just as an unnamed enum value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(205)]
        ObjectType Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(205)]
            get;
        }
        /// <summary>
        /// Getter and setter share DispId 206 and become a property-get and property-put on the
        /// same dispatch member. A C# bool crosses as a VARIANT_BOOL, where true is all bits set
        /// rather than 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(206)]
        bool Visible {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(206)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(206)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only here. The members in this interface that mention stacking order are the
        /// BringToFront, BringForward, SendToBack and SendBackward methods further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(207)]
        int ZOrder {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(207)]
            get;
        }
        /// <summary>
        /// Key takes the same single optional VARIANT argument as the Name indexer. C# requires
        /// every indexer in a type to share one IndexerName, so Key cannot be a second indexer. It
        /// is declared as a method with SpecialName instead, keeping the get_ accessor form in
        /// metadata. To omit RecurseFlag, pass System.Type.Missing, as with Name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(208)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_Key([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RecurseFlag);
        /// <summary>
        /// MarshalAs Interface returns a typed imported interface rather than a bare IDispatch, so
        /// no cast is needed. The wrapper still performs a QueryInterface when the reference is
        /// made.
        /// </summary>
        [System.Runtime.InteropServices.DispId(209)]
        Document Document {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(209)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Returns a typed collection interface. Each access goes back to the host, so a reference
        /// kept across edits reflects whatever the host does to that collection object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(210)]
        DependencyObjects Dependencies {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(210)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Typed interface result like Dependencies, taken from the host on each read.
        /// </summary>
        [System.Runtime.InteropServices.DispId(211)]
        AssociativeSegmentedStyles DependentSegmentedStyles {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(211)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Copy, Cut and Delete take no arguments and return nothing. Their effect can only be seen
        /// through later reads of host state or through the host's clipboard and document contents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678284)]
        void Copy();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678285)]
        void Cut();
        /// <summary>
        /// Delete takes no argument and returns nothing. Nothing in this declaration releases or
        /// invalidates the managed wrapper afterwards, so any later use of this reference goes to
        /// whatever the host still holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678286)]
        void Delete();
        /// <summary>
        /// TypeLibFunc 64 is FHidden: the member is callable but hidden from browsers. All four
        /// arguments are positional doubles in the order XFrom, YFrom, XTo, YTo. Since they share
        /// one type, the compiler cannot catch a swapped pair or a swapped point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(1610678287)]
        void Move([System.Runtime.InteropServices.In] double XFrom, [System.Runtime.InteropServices.In] double YFrom, [System.Runtime.InteropServices.In] double XTo, [System.Runtime.InteropServices.In] double YTo);
        /// <summary>
        /// The lower-case scale and ScaleObject below are separate dispatch members with their own
        /// DispIds. Both take one double Factor, and calling one never reaches the other on the
        /// managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(1610678288)]
        void scale([System.Runtime.InteropServices.In] double Factor);
        /// <summary>
        /// Hidden, with the same single-double signature as scale but bound to a different DispId.
        /// Which host routine runs is decided by that id alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(1610678289)]
        void ScaleObject([System.Runtime.InteropServices.In] double Factor);
        /// <summary>
        /// Takes the angle first, then the x and y of a point. This declaration fixes no angle
        /// unit, and all three doubles are positional, so argument order matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678290)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void Rotate([System.Runtime.InteropServices.In] double Angle, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y);
        /// <summary>
        /// The argument is a native-sized integer with no marshaling. Whatever address or handle it
        /// holds passes through unchanged, and the caller is responsible for what it refers to and
        /// for keeping it valid during the call. Transform below takes an imported Transform
        /// interface instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678291)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void _Transform([System.Runtime.InteropServices.In] nint transf);
        /// <summary>
        /// The parameter shares its name with its type. Inside the call, Transform refers to the
        /// argument. It is passed as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678292)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void Transform([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Transform Transform);
        /// <summary>
        /// Returns four doubles through out parameters in the order XMinimum, YMinimum, XMaximum,
        /// YMaximum, for example dim.Range(out var x0, out var y0, out var x1, out var y1). Every
        /// out is assigned by the marshaler when the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678293)]
        void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);
        /// <summary>
        /// Both distances are optional VARIANTs. To leave one out, pass System.Type.Missing.
        /// Passing a number sends it as a VARIANT of that numeric type. The new object comes back
        /// as IDispatch and needs a cast before typed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(1610678294)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Duplicate([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object XDistance, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object YDistance);
        /// <summary>
        /// Four positional doubles, X1, Y1, X2, Y2, give two points. BooleanCopyFlag is an optional
        /// VARIANT that is left out with System.Type.Missing. The result is IDispatch. This
        /// declaration does not say whether it is this object or a new one when the copy flag is
        /// set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        [System.Runtime.InteropServices.DispId(1610678295)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Mirror([System.Runtime.InteropServices.In] double X1, [System.Runtime.InteropServices.In] double Y1, [System.Runtime.InteropServices.In] double X2, [System.Runtime.InteropServices.In] double Y2, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BooleanCopyFlag);
        /// <summary>
        /// BringToFront, BringForward, SendToBack and SendBackward take no arguments. Each is its
        /// own dispatch member and returns nothing, so the resulting order is read back through
        /// ZOrder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678296)]
        void BringToFront();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678297)]
        void BringForward();
        /// <summary>
        /// Argument-free like the other three stacking calls. Read ZOrder afterwards to learn where
        /// the object ended up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678298)]
        void SendToBack();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678299)]
        void SendBackward();
        /// <summary>
        /// No arguments and no result. Whatever the host records as selected is not exposed back
        /// through this interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678300)]
        void Select();
        /// <summary>
        /// Count used to bound a loop over GetKeyPoint and SetKeyPoint. The index base is not fixed
        /// by this declaration, so the host's convention decides whether a loop runs from 0 or from
        /// 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(301)]
        int KeyPointCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(301)]
            get;
        }
        /// <summary>
        /// Each call returns one key point through five out parameters: three doubles for x, y and
        /// z, then a KeyPointType and a HandleType enum. Both enums arrive as their underlying
        /// integers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(302)]
        void GetKeyPoint([System.Runtime.InteropServices.In] int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType);
        /// <summary>
        /// Writes only the coordinates of a key point. The KeyPointType and HandleType that
        /// GetKeyPoint reports have no setter in this interface. The index uses the same convention
        /// as GetKeyPoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(303)]
        void SetKeyPoint([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z);
        /// <summary>
        /// TypeLibFunc 1 is FRestricted. The handler is passed as IDispatch, so any object the host
        /// can invoke late-bound is accepted at the managed boundary. _SetCOMKeyPointHandler below
        /// takes the same role as IUnknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(304)]
        void SetKeyPointHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object KeyPointHandler);
        /// <summary>
        /// Restricted counterpart of SetKeyPointHandler that marshals its argument as IUnknown. The
        /// host queries that pointer for whatever interface it needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(305)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void _SetCOMKeyPointHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pKeyPointHandler);
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Value the default member. Late-bound clients that
        /// read or assign the object itself, with no member name, reach this property. Getter and
        /// setter share the id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        double Value {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(0)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only typed interface. Changing the style goes through the returned object or
        /// through other host members, not through a setter here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(402)]
        DimStyle Style {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(402)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-only enum, so the kind of dimension cannot be changed through this interface once
        /// the object exists.
        /// </summary>
        [System.Runtime.InteropServices.DispId(403)]
        DimTypeConstants DimensionType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(403)]
            get;
        }
        /// <summary>
        /// Read-write bool that crosses as a VARIANT_BOOL, like the other flags below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(404)]
        bool Constraint {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(404)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(404)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Both accessors are FRestricted. The leading underscore is part of the dispatch name only
        /// as far as browsers show it, since binding is by DispId 405.
        /// </summary>
        [System.Runtime.InteropServices.DispId(405)]
        bool _AutoDim {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            [System.Runtime.InteropServices.DispId(405)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            [System.Runtime.InteropServices.DispId(405)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only, unlike Jogged. It can be inspected but not switched through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(406)]
        bool Leader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(406)]
            get;
        }
        /// <summary>
        /// Read-write. The jog geometry itself is set through SetJogPoint1Distance, SetJogPoint2
        /// and SetJogPoint3Distance further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(407)]
        bool Jogged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(407)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(407)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Declared as bool although the name suggests a position, so only two states cross the
        /// boundary.
        /// </summary>
        [System.Runtime.InteropServices.DispId(408)]
        bool TerminatorPosition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(408)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(408)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only, like Leader. No member here sets it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(409)]
        bool OffsetLeader {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(409)]
            get;
        }
        /// <summary>
        /// Enum property that marshals as an integer. BreakDistance below is a separate double, and
        /// setting one does not set the other on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(410)]
        DimBreakPositionConstants BreakPosition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(410)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(410)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Plain double with a shared get/put DispId. No unit or range is given in this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(411)]
        double BreakDistance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(411)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(411)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// MeasurementAxis and the direction flags that follow are separate bool members, each with
        /// its own DispId, so they can be read and written independently.
        /// </summary>
        [System.Runtime.InteropServices.DispId(412)]
        bool MeasurementAxis {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(412)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(412)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool bound to DispId 413, independent of MeasurementAxis at 412.
        /// </summary>
        [System.Runtime.InteropServices.DispId(413)]
        bool MeasurementAxisDirection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(413)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(413)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool. It has no link on the managed side to OriginLineDirection or
        /// MeasureLineDirection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(414)]
        bool ProjectionLineDirection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(414)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(414)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write enum, unlike the bool flags around it, so a value with no named member in
        /// DimProjArcConstants can still be sent as a raw integer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(415)]
        DimProjArcConstants ProjectionArc {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(415)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(415)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Independent bool flag at DispId 416.
        /// </summary>
        [System.Runtime.InteropServices.DispId(416)]
        bool OriginLineDirection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(416)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(416)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Independent bool flag at DispId 417.
        /// </summary>
        [System.Runtime.InteropServices.DispId(417)]
        bool MeasureLineDirection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(417)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(417)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool. It is separate from AngleComplement and AngleCompliment further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(418)]
        bool AngleClockwise {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(418)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(418)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write double. TrackAngle at DispId 437 is the read-only member with a similar name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(419)]
        double TrackDistance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(419)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(419)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write double with no stated unit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(420)]
        double LeaderDistance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(420)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(420)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// The four affix strings, Prefix, Suffix, Subfix and Superfix, each marshal as a BSTR in
        /// both directions. Assigning null sends a null BSTR, and an empty string sends an empty
        /// one, so the host may see them differently.
        /// </summary>
        [System.Runtime.InteropServices.DispId(423)]
        string PrefixString {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(423)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(423)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// BSTR in both directions, like PrefixString, under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(424)]
        string SuffixString {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(424)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(424)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// BSTR in both directions, independent of SuperfixString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(425)]
        string SubfixString {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(425)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(425)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// BSTR in both directions at DispId 426.
        /// </summary>
        [System.Runtime.InteropServices.DispId(426)]
        string SuperfixString {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(426)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(426)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// String override of the displayed text. OverrideValue at DispId 468 is a separate double
        /// member, and setting one does not set the other on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(427)]
        string OverrideString {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(427)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(427)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Tolerances are exchanged as strings, not numbers. Callers format and parse them, so
        /// culture-dependent decimal separators are the caller's concern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(428)]
        string PrimaryUpperTolerance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(428)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(428)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// String like PrimaryUpperTolerance, under its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(429)]
        string PrimaryLowerTolerance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(429)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(429)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Symbol text for the primary tolerance, passed as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(430)]
        string PrimaryToleranceSymbol {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(430)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(430)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Secondary tolerance strings mirror the primary trio at DispIds 431 to 433, with the same
        /// string handling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(431)]
        string SecondaryUpperTolerance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(431)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(431)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// String, independent of SecondaryUpperTolerance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(432)]
        string SecondaryLowerTolerance {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(432)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(432)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Symbol text for the secondary tolerance, passed as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(433)]
        string SecondaryToleranceSymbol {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(433)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(433)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Read-write enum that crosses as its integer value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(434)]
        DimDispTypeConstants DisplayType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(434)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(434)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Restricted read-write flag. The ordering of the TypeLibFunc and DispId attributes has no
        /// effect, since both are plain metadata.
        /// </summary>
        [System.Runtime.InteropServices.DispId(435)]
        bool _Hide {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(435)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(435)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-only double. There is no setter here, unlike TrackDistance.
        /// </summary>
        [System.Runtime.InteropServices.DispId(437)]
        double TrackAngle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(437)]
            get;
        }
        /// <summary>
        /// AngleComplement at 439 and AngleCompliment at 438 are two distinct dispatch members.
        /// This one is visible, while the 438 one is FHidden. Code that picks one by name binds to
        /// that member's id only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(439)]
        bool AngleComplement {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(439)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(439)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Hidden counterpart bound to DispId 438. Writing it does not invoke DispId 439 on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(438)]
        bool AngleCompliment {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [System.Runtime.InteropServices.DispId(438)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(438)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Restricted bool at DispId 440. It can be called from C#, though browsers hide it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(440)]
        bool _ViewIndependent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            [System.Runtime.InteropServices.DispId(440)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)1)]
            [System.Runtime.InteropServices.DispId(440)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool at DispId 441.
        /// </summary>
        [System.Runtime.InteropServices.DispId(441)]
        bool DisplayHalf {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(441)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(441)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool at DispId 442.
        /// </summary>
        [System.Runtime.InteropServices.DispId(442)]
        bool DisplayByName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(442)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(442)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Read-write bool at DispId 443.
        /// </summary>
        [System.Runtime.InteropServices.DispId(443)]
        bool Inspection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(443)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(443)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// The jog geometry is exposed as Set/Get method pairs rather than properties. Point 1 and
        /// point 3 each take one distance. Point 2 takes an x, y pair. The getters return through
        /// out parameters, so, for example, GetJogPoint2(out var jx, out var jy) reads back what
        /// SetJogPoint2 sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(444)]
        void SetJogPoint1Distance([System.Runtime.InteropServices.In] double Value);
        /// <summary>
        /// Returns the value through an out parameter rather than a return value, so calls need out
        /// var.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(445)]
        void GetJogPoint1Distance(out double Value);
        /// <summary>
        /// Two positional doubles, x then y. This is the only jog point set by coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(446)]
        void SetJogPoint2([System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(447)]
        void GetJogPoint2(out double x, out double y);
        /// <summary>
        /// Single double, matching the first jog point's form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(448)]
        void SetJogPoint3Distance([System.Runtime.InteropServices.In] double Value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(449)]
        void GetJogPoint3Distance(out double Value);
        /// <summary>
        /// SetTextOffsets and GetTextOffsets exchange an x, y pair by argument and by out
        /// parameter. They are separate DispIds (450 and 451), not one property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(450)]
        void SetTextOffsets([System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y);
        /// <summary>
        /// Reads back the x, y pair through out parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(451)]
        void GetTextOffsets(out double x, out double y);
        /// <summary>
        /// Count for the hidden GetRelated. It returns through an out int rather than a return
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(452)]
        void GetRelatedCount(out int Count);
        /// <summary>
        /// Hidden. For one index it returns the related object as IDispatch, a 3D point, and a bool
        /// Keypoint flag. GetRelated2d at DispId 469 returns the same shape without z.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(453)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void GetRelated([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object GraphicObject, out double x, out double y, out double z, out bool Keypoint);
        /// <summary>
        /// Hidden read-only IDispatch. The restricted _GetPlane below takes a raw native integer
        /// instead of returning an object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(454)]
        object Plane {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [System.Runtime.InteropServices.DispId(454)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// Typed Line2d interface, read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(455)]
        Line2d Axis {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(455)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The restricted _Position and _Modify methods each take a view as IDispatch, a 3D point
        /// and an int Keystate. All arguments are positional, with three doubles in a row, so
        /// argument order is unchecked by type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678393)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void _PositionDimension([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ViewDispatch, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] int Keystate);
        /// <summary>
        /// Same argument shape as _PositionDimension under its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678394)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void _PositionJogFirstPoint([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ViewDispatch, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] int Keystate);
        /// <summary>
        /// Same argument shape as _PositionJogFirstPoint under its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678395)]
        void _PositionJogSecondPoint([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ViewDispatch, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] int Keystate);
        /// <summary>
        /// Adds a uint index before Keystate. _GetComponentIndex returns a uint through its out
        /// parameter, so its result can be passed here without a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678396)]
        void _ModifyDimension([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ViewDispatch, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, [System.Runtime.InteropServices.In] uint index, [System.Runtime.InteropServices.In] int Keystate);
        /// <summary>
        /// Returns the component index through an out uint for a given view and point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678397)]
        void _GetComponentIndex([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ViewDispatch, [System.Runtime.InteropServices.In] double x, [System.Runtime.InteropServices.In] double y, [System.Runtime.InteropServices.In] double z, out uint index);
        /// <summary>
        /// The nint is passed by value, so the Out attribute cannot send a new number back to the
        /// caller. Anything the host writes goes to memory the value refers to, and the caller is
        /// responsible for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678398)]
        void _GetPlane([System.Runtime.InteropServices.Out] nint gPlane);
        /// <summary>
        /// Restricted query that returns its answer through an out bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678399)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void _IsDimensionGroup(out bool IsGroup);
        /// <summary>
        /// Count for _GetModifiedDimension. It returns through an out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678400)]
        void _GetModifiedDimensionsCount(out int Count);
        /// <summary>
        /// Returns each item as IUnknown, so the caller must cast it to an imported interface,
        /// typically Dimension, before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678401)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void _GetModifiedDimension([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object DimObj);
        /// <summary>
        /// Read-write layer name passed as a BSTR in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(465)]
        string Layer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(465)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(465)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Count for GetRelatedObject, returned through an out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(466)]
        void GetRelatedObjectCount(out int Count);
        /// <summary>
        /// For one index it returns the related object as IDispatch and an int key point index.
        /// That index can be compared with the key point indices used by GetKeyPoint, if the host
        /// uses the same numbering.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(467)]
        void GetRelatedObject([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object GraphicObject, out int Keypoint_Index);
        /// <summary>
        /// Read-write double at DispId 468. It is separate from the string OverrideString and from
        /// Value at DispId 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(468)]
        double OverrideValue {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(468)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(468)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
        /// <summary>
        /// Visible 2D counterpart of the hidden GetRelated: the same index, object and Keypoint
        /// outputs, but only x and y.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(469)]
        void GetRelated2d([System.Runtime.InteropServices.In] int index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object GraphicObject, out double x, out double y, out bool Keypoint);
        /// <summary>
        /// Hidden and read-only, like LabelHeight. Both are plain doubles.
        /// </summary>
        [System.Runtime.InteropServices.DispId(470)]
        double LabelWidth {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(470)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            get;
        }
        /// <summary>
        /// Hidden read-only double at DispId 471.
        /// </summary>
        [System.Runtime.InteropServices.DispId(471)]
        double LabelHeight {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(471)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            get;
        }
        /// <summary>
        /// Hidden read-only typed interface. No setter exists, so grouping is not changed through
        /// this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(472)]
        DimensionGroup Group {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)64)]
            [System.Runtime.InteropServices.DispId(472)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Read-write interface property. The setter passes the object as a COM interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(473)]
        DimDataTraits DataTraits {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(473)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(473)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// Read-write interface property. Assigning passes an interface pointer to the host.
        /// </summary>
        [System.Runtime.InteropServices.DispId(474)]
        DimReferences References {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(474)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(474)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// A single bool argument that crosses as a VARIANT_BOOL. No result comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(475)]
        void DropDimension([System.Runtime.InteropServices.In] bool bDeleteDimension);
        /// <summary>
        /// Declared as a plain method, not a property, so C# sees put_ and get_ as two ordinary
        /// calls with separate DispIds. The value comes back through an out bool rather than a
        /// return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        [System.Runtime.InteropServices.DispId(1610678417)]
        void put_DimInDynamics([System.Runtime.InteropServices.In] bool Value);
        /// <summary>
        /// Reads back the value through an out bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610678418)]
        [System.Runtime.InteropServices.TypeLibFunc((short)1)]
        void get_DimInDynamics(out bool Value);
        /// <summary>
        /// Hidden. It returns four doubles through out parameters in the order x, y, pVx, pVy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(163)]
        [System.Runtime.InteropServices.TypeLibFunc((short)64)]
        void LabelPosition(out double x, out double y, out double pVx, out double pVy);
        /// <summary>
        /// Read-only typed collection bound to DispId 65529, dispatched the same way as the other
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65529)]
        AttributeSets AttributeSets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(65529)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Parameterized by a string name, so it cannot be an indexer alongside the Name indexer,
        /// which fixes the type's only IndexerName. It is declared as a SpecialName method with the
        /// get_ prefix. The name is sent as a BSTR and the answer returns as a bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(65532)]
        bool get_IsAttributeSetPresent([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
    }
}
