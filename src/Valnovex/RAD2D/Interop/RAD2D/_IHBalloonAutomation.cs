/*
 * Declares the managed view of a COM annotation object that .NET code uses to read and change its
 * style, balloon shape and text, terminator and free-space points, vertices, break-line and leader
 * settings, and to run the common object operations. The interface is ComImport and IUnknown-based
 * (InterfaceType 1), so each call goes through the COM vtable slot given by the member's position
 * in this declaration. Members must therefore stay in exactly this order, and none may be added,
 * removed or reordered. The InternalCall accessors and methods have no managed body: the runtime
 * forwards them to the native object, and the MarshalAs attributes choose the BSTR, IDispatch,
 * interface or VARIANT conversion at that boundary. TypeLibType 16 is the hidden flag for the
 * interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{
    // Description: _IHBalloonAutomation Interface
    [TypeLibType((short) 16)]
    [Guid("65DF2F85-328F-11D0-A1F9-08003652D602")]
    [InterfaceType(1)]
    [ComImport]
    public interface _IHBalloonAutomation
    {
        // Description: Property Style
        [DispId(2)]
        DimStyle Style {
        // Returns the typed DimStyle interface rather than IDispatch, so the runtime wraps the
        // native pointer in a callable wrapper for that interface. The property is read-only here
        // because no setter slot is declared.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        // Description: Property BalloonType
        [DispId(3)]
        DimBalloonTypeConstants BalloonType {
        // Enum values cross the boundary as their underlying integer, so a value from the native
        // side that has no named member still comes through unchanged.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        // [param: In] marks the value as input only. The setter's vtable slot comes right after
        // the getter's, as with every read-write property below.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property BalloonSides
        [DispId(4)]
        int BalloonSides {
        // A plain 32-bit integer. Nothing on the managed side checks the value handed to the
        // setter, so any limit on the number of sides is left to the native object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property BalloonDirection
        [DispId(5)]
        DimBalloonDirTypeConstants BalloonDirection {
        // TypeLibFunc 0x40 is the hidden flag. It keeps this accessor out of type-library browsers
        // but does not change how the call is made.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        [param: In]
        set; }

        // Description: Property BalloonSize
        [DispId(6)]
        double BalloonSize {
        // A double read and written by value, with no unit conversion or range check on this side.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property BalloonText
        [DispId(7)]
        string BalloonText {
        // The native BSTR is turned into a managed string and the marshaller frees the native
        // copy, so the caller gets an ordinary string.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        // The value is handed over as a BSTR for the duration of the call, and a null string goes
        // across as a null BSTR.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set; }

        // Description: Property DisplayByItemNumber
        [DispId(8)]
        bool DisplayByItemNumber {
        // Hidden with flag 0x40 like the item-number methods further down, but still callable
        // through its slot like any other member.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        [param: In]
        set; }

        // Description: _IHBalloonAutomation.SetTerminator
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTerminator([In, MarshalAs(UnmanagedType.IDispatch)] object TerminatorObj, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);

        // Description: _IHBalloonAutomation.GetTerminator
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);

        // Description: _IHBalloonAutomation.SetFreeSpacePoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFreeSpacePoint(double x, double y, double z);

        // Description: _IHBalloonAutomation.GetFreeSpacePoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFreeSpacePoint(out double x, out double y, out double z);

        // Description: Property Plane
        [DispId(29)]
        object Plane {
        // Returned as IDispatch and exposed as object, so callers reach its members late-bound or
        // by casting to an interface they know. The property is hidden and read-only.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        // Description: _IHBalloonAutomation.SetItemNumber
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void SetItemNumber(uint ulItemNumber, out uint pulNewItemNumber);

        // Description: _IHBalloonAutomation.GetItemNumber
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void GetItemNumber(out uint pulItemNumber);

        // Description: Property Layer
        [DispId(0x20)]
        string Layer {
        // The layer is exchanged as a BSTR in both directions, using the same string rules as
        // BalloonText.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set; }

        // Description: Property Application
        [DispId(0xc9)]
        object Application {
        // Exposed as a late-bound object because the getter marshals an IDispatch pointer rather
        // than a typed interface.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        // Description: Property index
        [DispId(0xca)]
        int index {
        // A read-only integer. Callers must use the lower-case name exactly as declared.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        // Description: Property Name
        [DispId(200)]
        [IndexerName("Name")]
        string this[
        [In, Optional, MarshalAs(UnmanagedType.Struct)]
        object RecurseFlag]
        {
            // C# allows only one indexer per parameter list. So Name uses the indexer, renamed
            // with IndexerName("Name"), with an optional RecurseFlag passed as a VARIANT. Key,
            // which takes the same parameter, is declared further down as the method get_Key
            // marked SpecialName. Leaving out RecurseFlag sends a missing-argument VARIANT rather
            // than a value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        // Description: Property Parent
        [DispId(0xcc)]
        object Parent {
        // Like Application, this hands back an IDispatch pointer as object, so the caller must
        // know or discover its real type.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }

        // Description: Property Type
        [DispId(0xcd)]
        ObjectType Type {
        // A read-only enum value that reports the object's kind as the native side classifies it.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        // Description: Property Visible
        [DispId(0xce)]
        bool Visible {
        // A read-write flag. The setter takes the value as input only.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property ZOrder
        [DispId(0xcf)]
        int ZOrder {
        // Read-only here, since the interface declares no ZOrder setter. The stacking order is
        // changed through the BringToFront, BringForward, SendToBack and SendBackward methods
        // declared below.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        // Description: Property Key
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        string get_Key(
        [In, Optional, MarshalAs(UnmanagedType.Struct)]
        object RecurseFlag);

        // Description: Property Document
        [DispId(0xd1)]
        Document Document {
        // Marshalled as a typed interface, so the result can be used directly as Document without
        // a cast.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        // Description: Property Dependencies
        [DispId(210)]
        DependencyObjects Dependencies {
        // Returned as the typed DependencyObjects interface wrapper and never as a late-bound
        // object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        // Description: Property DependentSegmentedStyles
        [DispId(0xd3)]
        AssociativeSegmentedStyles DependentSegmentedStyles {
        // This is the last typed-interface getter. Among the methods that follow, Duplicate and
        // Mirror take optional VARIANT arguments that may be omitted, and both return IDispatch
        // results as object.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }

        // Description: _IHBalloonAutomation.Copy
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();

        // Description: _IHBalloonAutomation.Cut
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();

        // Description: _IHBalloonAutomation.Delete
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        // Description: _IHBalloonAutomation.Move
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void Move(double XFrom, double YFrom, double XTo, double YTo);

        // Description: _IHBalloonAutomation.scale
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void scale(double Factor);

        // Description: _IHBalloonAutomation.ScaleObject
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void ScaleObject(double Factor);

        // Description: _IHBalloonAutomation.Rotate
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void Rotate(double Angle, double x, double y);

        // Description: _IHBalloonAutomation._Transform
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void _Transform(IntPtr transf);

        // Description: _IHBalloonAutomation.Transform
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        void Transform([In, MarshalAs(UnmanagedType.Interface)] RAD2D.Transform Transform);

        // Description: _IHBalloonAutomation.Range
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);

        // Description: _IHBalloonAutomation.Duplicate
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Duplicate(
        [In, Optional, MarshalAs(UnmanagedType.Struct)]
        object XDistance,
        [In, Optional, MarshalAs(UnmanagedType.Struct)]
        object YDistance);

        // Description: _IHBalloonAutomation.Mirror
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 0x40)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Mirror(
        double X1,
        double Y1,
        double X2,
        double Y2,
        [In, Optional, MarshalAs(UnmanagedType.Struct)]
        object BooleanCopyFlag);

        // Description: _IHBalloonAutomation.BringToFront
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BringToFront();

        // Description: _IHBalloonAutomation.BringForward
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BringForward();

        // Description: _IHBalloonAutomation.SendToBack
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendToBack();

        // Description: _IHBalloonAutomation.SendBackward
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendBackward();

        // Description: _IHBalloonAutomation.Select
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Select();

        // Description: Property KeyPointCount
        [DispId(0x12d)]
        int KeyPointCount {
        // The count of key points addressed by index through GetKeyPoint and SetKeyPoint. The
        // index base and what happens on an out-of-range index are decided by the native object,
        // not checked here.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        // Description: _IHBalloonAutomation.GetKeyPoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetKeyPoint(
        [In] int index,
        out double x,
        out double y,
        out double z,
        out KeyPointType KeyPointType,
        out HandleType HandleType);

        // Description: _IHBalloonAutomation.SetKeyPoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetKeyPoint(
        [In] int index,
        [In] double x,
        [In] double y,
        [In] double z);

        // Description: _IHBalloonAutomation.SetKeyPointHandler
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void SetKeyPointHandler(
        [In, MarshalAs(UnmanagedType.IDispatch)]
        object KeyPointHandler);

        // Description: _IHBalloonAutomation._SetCOMKeyPointHandler
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _SetCOMKeyPointHandler(
        [In, MarshalAs(UnmanagedType.IUnknown)]
        object pKeyPointHandler);

        // Description: Property BreakLineDistance
        [DispId(0x194)]
        double BreakLineDistance {
        // A double with a getter and setter. No validation happens on the managed side.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property BreakLine
        [DispId(0x195)]
        bool BreakLine {
        // Turns the break-line behaviour on or off. It sits next to BreakLineDistance and
        // BreakLineDirection in the DispId sequence.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property BreakLineDirection
        [DispId(0x196)]
        bool BreakLineDirection {
        // Declared as bool, so only two direction states can be set through this property.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property Leader
        [DispId(0x197)]
        bool Leader {
        // Turns the leader on or off. The value crosses as input only when set.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set; }

        // Description: Property VertexCount
        [DispId(0x193)]
        int VertexCount {
        // A read-only count. GetVertices returns a count together with the coordinate array, and
        // SetVertices takes the count and the array by ref, which COM interop marshals as a
        // SAFEARRAY by default. GetVertex declares z as an [In] ref, so the caller supplies an
        // initialized z rather than receiving one.
        [MethodImpl(MethodImplOptions.InternalCall)]
        get; }

        // Description: _IHBalloonAutomation.GetVertices
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVertices(
        out int VertexCount,
        out double[] Vertices);

        // Description: _IHBalloonAutomation.SetVertices
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVertices(
        [In] int VertexCount,
        [In] ref double[] Vertices);

        // Description: _IHBalloonAutomation.GetVertex
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVertex(
        [In] int index,
        out double x,
        out double y,
        [In] ref double z);

        // Description: _IHBalloonAutomation.SetVertex
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVertex(
        [In] int index,
        [In] double x,
        [In] double y,
        [In] double z);

        // Description: _IHBalloonAutomation.InsertVertex
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertVertex(
        [In] int index,
        [In] double x,
        [In] double y,
        [In] double z);

        // Description: _IHBalloonAutomation.AddVertex
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddVertex(
        [In] double x,
        [In] double y,
        [In] double z);

        // Description: _IHBalloonAutomation.RemoveVertex
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveVertex([In] int index);

        // Description: _IHBalloonAutomation._InsertVertexByPoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _InsertVertexByPoint(
        double x,
        double y,
        double z);

        // Description: _IHBalloonAutomation._RemoveVertexByPoint
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _RemoveVertexByPoint(
        double x,
        double y,
        double z);

        // Description: _IHBalloonAutomation._PositionAnnotation
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _PositionAnnotation(
        double x,
        double y,
        double z,
        int Keystate);

        // Description: _IHBalloonAutomation._ModifyAnnotation
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _ModifyAnnotation(
        double x,
        double y,
        double z,
        uint index,
        int Keystate);

        // Description: _IHBalloonAutomation._GetComponentIndex
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 1)]
        void _GetComponentIndex(
        double x,
        double y,
        double z,
        out uint index);
    }
}
