/*
 * Declares the managed view of a COM interface for a two-dimensional frame object: its frame and
 * style, crop margins, origin, rotation and scale, link and embed creation, verbs, and display
 * settings for single layers and for layer groups. Every member is a bodiless InternalCall that
 * the runtime forwards to the native object, so no managed state or logic lives here. The
 * interface is IUnknown-based, so each call binds by its position in this declaration. Member
 * order, not member names or DispIds, decides which native slot runs, and any insertion, removal
 * or reordering misroutes every call after it.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    /// <summary>
    /// ComImport together with the Guid lets the runtime cast a native object to this interface by
    /// querying for that identifier, and a changed Guid makes the cast throw InvalidCastException.
    /// The InterfaceType value 1 is ComInterfaceType.InterfaceIsIUnknown, so calls go through the
    /// vtable and never through IDispatch. The TypeLibType value 16 is the hidden flag. No member
    /// sets PreserveSig, so a failing HRESULT from the native side comes back as a thrown exception
    /// rather than a return code.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("F4F646E0-7C23-11CE-A80E-08003601DADA")]
    [System.Runtime.InteropServices.InterfaceType((short)(1))]
    [System.Runtime.InteropServices.TypeLibType((short)(16))]
    public interface _IHSmartFrame2d {
        
        /// <summary>
        /// TypeLibFunc value 64 is the hidden flag; it only affects how type-library browsers list
        /// the member and does not block managed calls. The getter hands back an interface pointer,
        /// which the runtime wraps for managed use, and a null pointer arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d Frame {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Style has both a getter and a setter, and they occupy two consecutive slots with the
        /// getter first. Adding or dropping either accessor shifts every later member by one slot.
        /// The setter passes the style object to the native side as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        Valnovex.RAD2D.Interop.RAD2D.SmartFrame2dStyle Style {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, a bool in a COM interface crosses as a VARIANT_BOOL, where true is -1
        /// and false is 0, so the native side never sees a one-byte value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        bool ContentsVisible {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The four crop edges are declared in the order right, top, bottom, left, and that order
        /// fixes their slots, so they must not be sorted or regrouped. ChangeCrop takes the same
        /// four values in a different order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        double CropRight {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Each crop edge can be read or written on its own here, or all four can be set in one
        /// call through ChangeCrop.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        double CropTop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(9)]
        double CropBottom {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// CropLeft is the last of the four single-edge crop properties, and its two accessors sit
        /// directly before Description.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        double CropLeft {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The setter copies the managed string into a freshly allocated BSTR for the call, and
        /// passing null sends a null BSTR. The getter copies the returned BSTR into a managed
        /// string and the marshaler frees the native copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        string Description {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer, so a value that the native side returns
        /// outside the declared constants still arrives, just without a name. TypeLibFunc value 1
        /// is the restricted flag, which does not stop managed callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        Valnovex.RAD2D.Interop.RAD2D.DisplayTypeConstants DisplayType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(1))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(1))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IsLink is read-only and has a single getter slot. Adding a setter here would push every
        /// later member one slot down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        bool IsLink {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Unlike IsLink, IsLinkPublic can also be written, so it takes two slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        bool IsLinkPublic {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ObjectType is a read-only string, returned as a BSTR that the marshaler copies and
        /// frees.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        string ObjectType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This count pairs with get_ObjectVerbs, which fetches individual verb names by index. The
        /// index base is decided natively and is not fixed by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        int ObjectVerbsCount {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ProtectCropping is the first of seven protection flags declared in a row, each with a
        /// getter and setter that both cross as VARIANT_BOOL. Most of them carry the hidden flag 64
        /// on both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        bool ProtectCropping {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(18)]
        bool ProtectFromRotation {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(19)]
        bool ProtectAspectRatio {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(20)]
        bool ProtectFromDeletion {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ProtectFromSelection has the same shape as its neighbours but carries no hidden flag, so
        /// browsers list it. The slot layout is identical.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        bool ProtectFromSelection {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(22)]
        bool ProtectPosition {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ProtectScale is the last protection flag before the rotation and scale values begin.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        bool ProtectScale {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// RotationAngle is a plain double read and written in one call each. SetTranslation can
        /// also supply a rotation value together with offsets and scale in a single call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        double RotationAngle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ScaleFactor is a double with a getter and setter. SetTranslation and GetTranslation also
        /// carry a scale argument alongside offsets and rotation.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        double ScaleFactor {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// The DispId jumps from 25 to 27 here. That gap has no effect on vtable calls, because
        /// DispIds are only metadata for this IUnknown-based interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        bool StorePresentationData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// DispId 0 is the standard default-member identifier. The getter returns an IDispatch
        /// pointer that arrives as a plain object, so callers reach its members through dynamic or
        /// reflection rather than a typed interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        object Object {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// AutomaticLinkUpdate is a writable VARIANT_BOOL flag, declared after Object and so in the
        /// slot that follows it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        bool AutomaticLinkUpdate {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ObjectRotationAngle is kept separate from RotationAngle and occupies its own pair of
        /// slots. Writing one property does not touch the other's accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        double ObjectRotationAngle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IndexerName gives this indexer the metadata name LinkMoniker, so C# callers write
        /// frame[arg] while other .NET languages see a property named LinkMoniker. The argument is
        /// marshaled as a VARIANT. For example, frame[true] boxes true and sends it as a VT_BOOL
        /// VARIANT, and the result comes back as a BSTR copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LinkMoniker")]
        [System.Runtime.InteropServices.DispId(100)]
        string this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object WantDisplayableVersion] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This is a parameterized property getter declared as a plain method with SpecialName,
        /// because C# cannot declare named indexed properties. Callers invoke
        /// get_ObjectVerbs(index) directly. The index travels as a VARIANT, and omitting it sends
        /// the marshaled form of Type.Missing, which tells the native side that no argument was
        /// given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_ObjectVerbs([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object index);
        
        /// <summary>
        /// Both coordinates come back through out parameters in one call, so the native side fills
        /// x and y together and the caller needs no second round trip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetOrigin(out double x, out double y);
        
        /// <summary>
        /// SetOrigin takes x then y. Because binding is positional, swapping the arguments silently
        /// moves the origin to the mirrored coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOrigin([System.Runtime.InteropServices.In()] double x, [System.Runtime.InteropServices.In()] double y);
        
        /// <summary>
        /// The argument order is top, bottom, left, right, which differs from the order of the
        /// single-edge properties. For example, ChangeCrop(1, 2, 3, 4) sets top to 1, bottom to 2,
        /// left to 3 and right to 4. Parameter names do not matter to the native side; only
        /// position does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangeCrop([System.Runtime.InteropServices.In()] double Top, [System.Runtime.InteropServices.In()] double bottom, [System.Runtime.InteropServices.In()] double Left, [System.Runtime.InteropServices.In()] double right);
        
        /// <summary>
        /// Both arguments are optional VARIANTs. An omitted argument is sent as Type.Missing, which
        /// the marshaler turns into a VT_ERROR VARIANT holding DISP_E_PARAMNOTFOUND, so the native
        /// side can tell an omitted argument from a null one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceDoc, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceItem);
        
        /// <summary>
        /// The second parameter shares the name ObjectType with the read-only property above, but
        /// it is an independent optional VARIANT argument. Passing a string here does not write
        /// that property through this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateEmbed([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceDoc, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ObjectType);
        
        /// <summary>
        /// The verb travels as an optional VARIANT, so callers may pass either a value taken from
        /// get_ObjectVerbs or an index, and omitting it sends the missing-argument marker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DoVerb([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Verb);
        
        /// <summary>
        /// Fit and Update take no arguments and return nothing. Their effect happens entirely on
        /// the native object, and any failure surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Fit();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update();
        
        /// <summary>
        /// The boundary is passed as an interface pointer. GetClippingBoundary, declared much
        /// later, reads it back through an out parameter rather than a property, so the two do not
        /// form an adjacent getter and setter pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetClippingBoundary([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.RAD2D.Interop.RAD2D.Boundary2d Boundary);
        
        /// <summary>
        /// DrawingObjects returns a collection interface wrapped for managed use. The wrapper
        /// refers to the native collection rather than to a managed snapshot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(125)]
        Valnovex.RAD2D.Interop.RAD2D.DrawingObjects DrawingObjects {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Layer is a single string that is read and written as a BSTR. The per-layer methods below
        /// instead name the layer they act on as their first argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(126)]
        string Layer {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The names come back in an out VARIANT, so the caller must test and cast the resulting
        /// object to its runtime type. A VT_EMPTY VARIANT arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerNames([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object LayerNames);
        
        /// <summary>
        /// Colour is set through an optional VARIANT but read back by GetLayerColor as an int. For
        /// example, passing the boxed int 255 sends a VT_I4 VARIANT, and omitting the argument
        /// sends the missing-argument marker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Color);
        
        /// <summary>
        /// Width is written as a VARIANT here but read back by GetLayerWidth as a double, so a
        /// boxed integer passed in may come back in a different numeric form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerWidth([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Width);
        
        /// <summary>
        /// Unlike colour, width and line style, display and locate are set with a plain
        /// VARIANT_BOOL and cannot be omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerDisplay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.In()] bool Display);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerLocate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.In()] bool Locate);
        
        /// <summary>
        /// Line style is written as an optional VARIANT and read back by GetLayerLineStyle as a
        /// BSTR string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerLineStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineStyle);
        
        /// <summary>
        /// TreatAsPaperSpace is a writable VARIANT_BOOL flag that occupies two slots.
        /// </summary>
        [System.Runtime.InteropServices.DispId(133)]
        bool TreatAsPaperSpace {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IsBackground is read-only and has only one slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(134)]
        bool IsBackground {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The boundary arrives through an out interface pointer, and a null pointer from the
        /// native side becomes null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetClippingBoundary([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out Valnovex.RAD2D.Interop.RAD2D.Boundary2d Boundary);
        
        /// <summary>
        /// The per-layer getters that follow mirror the setters above, each keyed by the layer name
        /// and returning its value through an out parameter. Their declared order still differs
        /// from the setters' order, and that order fixes their slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerLineStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string LineStyle);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerDisplay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, out bool Display);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerWidth([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, out double Width);
        
        /// <summary>
        /// Colour is returned as a four-byte int, whichever VARIANT type was passed to
        /// SetLayerColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, out int Color);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerLocate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, out bool Locate);
        
        /// <summary>
        /// UsePhotographicStyleScale is a writable VARIANT_BOOL flag declared just before
        /// ChangeSource.
        /// </summary>
        [System.Runtime.InteropServices.DispId(141)]
        bool UsePhotographicStyleScale {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SourceDoc carries no Optional attribute, so callers must supply it, while SourceItem and
        /// bReplaceAllLinks may be omitted and then arrive as missing-argument VARIANTs.
        /// insertionType crosses as a plain four-byte int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ChangeSource([System.Runtime.InteropServices.In()] int insertionType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceDoc, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SourceItem, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bReplaceAllLinks);
        
        /// <summary>
        /// ManualMode carries the hidden flag on both accessors but is otherwise an ordinary
        /// VARIANT_BOOL property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(143)]
        bool ManualMode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// All four values come back in one call in the order transX, transY, scale, Rotation. That
        /// is the same order SetTranslation takes, so a result can be passed straight back into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetTranslation(out double transX, out double transY, out double scale, out double Rotation);
        
        /// <summary>
        /// The order is fixed by position. For example, SetTranslation(10, 20, 1, 0) sets transX to
        /// 10, transY to 20, scale to 1 and rotation to 0, and swapping the last two arguments
        /// would set scale to 0 instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetTranslation([System.Runtime.InteropServices.In()] double transX, [System.Runtime.InteropServices.In()] double transY, [System.Runtime.InteropServices.In()] double scale, [System.Runtime.InteropServices.In()] double Rotation);
        
        /// <summary>
        /// The input name goes in as a BSTR and the resulting name comes back through an out BSTR.
        /// The overwrite choice is an optional VARIANT, so omitting it sends the missing-argument
        /// marker rather than false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateDocumentFromEmbed([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InputFileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string OutputFileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bOverwriteFileIfAlreadyExists);
        
        /// <summary>
        /// The setter is declared as a standalone hidden method, while the read side is the
        /// getter-only property GetSSN below. They therefore occupy two separate slots with other
        /// members in between. The parameter name is irrelevant to binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
        void SetSSN([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL___IHSmartFrame2d0000);
        
        /// <summary>
        /// GetSSN is a read-only property despite its method-like name, so callers read it as
        /// frame.GetSSN without parentheses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(148)]
        string GetSSN {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFunc((short)(64))]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// SupportsLayers is read-only. This declaration does not show whether the layer calls
        /// depend on its value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(149)]
        bool SupportsLayers {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// LayerSettingsModified is a read-only VARIANT_BOOL and has a single slot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(150)]
        bool LayerSettingsModified {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The layer-group methods below repeat the per-layer shapes but are keyed by a group name.
        /// Names come back in an out VARIANT, and a VT_EMPTY VARIANT arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupNames([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object LayerGroupNames);
        
        /// <summary>
        /// As with SetLayerColor, colour goes in as an optional VARIANT and comes back from
        /// GetLayerGroupColor as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerGroupColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Color);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerGroupWidth([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Width);
        
        /// <summary>
        /// Display and locate for a group are plain VARIANT_BOOL arguments and cannot be omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerGroupDisplay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.In()] bool Display);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerGroupLocate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.In()] bool Locate);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLayerGroupLineStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LineStyle);
        
        /// <summary>
        /// The group getters follow in the order line style, display, width, colour, locate. That
        /// order fixes their slots and differs from the order of the group setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupLineStyle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string LineStyle);
        
        /// <summary>
        /// The parameter here is named Layer rather than LayerGroup. Names do not affect positional
        /// binding, so callers still pass a group name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupDisplay([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Layer, out bool Display);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupWidth([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, out double Width);
        
        /// <summary>
        /// The group colour returns as a four-byte int through the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, out int Color);
        
        /// <summary>
        /// GetLayerGroupLocate is the final slot of the interface, so a new member can only be
        /// appended after it without disturbing existing calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLayerGroupLocate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LayerGroup, out bool Locate);
    }
}
