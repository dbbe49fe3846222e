/*
 * Declares the early-bound COM view of a leader object, whose members read and write its
 * terminator, free-space point, connect and start attachments, plane and layer. Most members come
 * as Set/Get pairs: a Set passes values in, and the matching Get hands the same fields back
 * through out parameters. No member has a managed body. The runtime forwards each call to the
 * native object through the IUnknown vtable and turns a failing HRESULT into an exception.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls go through vtable slots in declaration order, so members must not be reordered,
    /// inserted or removed. The Guid is the IID that a cast to this interface queries for.
    /// </summary>
    [ComImport, Guid("C4425BA0-9043-11CE-93F4-080036373002"), TypeLibType(TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IHLeader
    {
        /// <summary>
        /// DispId values do not affect these early-bound calls; only slot position does.
        /// </summary>
        [DispId(1)]
        DimStyle Style { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// FNonBrowsable and FHidden only hide entries from type-library browsers; calls are
        /// unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SetTerminator([In, MarshalAs(UnmanagedType.IDispatch)] object TerminatorObj, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);
        /// <summary>
        /// Returns the five values that SetTerminator takes, with the object arriving as an
        /// IDispatch reference that needs late binding or a cast to use. Keypoint, like every bool
        /// here, crosses as a COM VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);
        /// <summary>
        /// Takes a bare point, with no object and no Keypoint flag, unlike SetTerminator and
        /// SetConnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SetFreeSpacePoint([In] double x, [In] double y, [In] double z);
        /// <summary>
        /// Counterpart of SetFreeSpacePoint; each coordinate comes back through its own out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void GetFreeSpacePoint(out double x, out double y, out double z);
        /// <summary>
        /// Same shape as SetTerminator: the connect object must be marshallable as IDispatch, and
        /// x, y, z and Keypoint are passed alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SetConnect([In, MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);
        /// <summary>
        /// The out parameter is named ConnectObj here but ConnectObject in SetConnect; slot calls
        /// depend only on parameter order and types, not names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void GetConnect([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObj, out double x, out double y, out double z, out bool Keypoint);
        /// <summary>
        /// Coordinates only, with no object or Keypoint; this is the point-only counterpart of
        /// SetConnect.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectPoint([In] double x, [In] double y, [In] double z);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectPoint(out double x, out double y, out double z);
        /// <summary>
        /// Read-only and typed as object, because the plane arrives as IDispatch; its members are
        /// reached by late binding or a cast.
        /// </summary>
        [DispId(0x1c)]
        object Plane { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// Both directions marshal as BSTR; a null string from C# is passed as a null BSTR.
        /// </summary>
        [DispId(0x1d)]
        string Layer { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The behavior enum crosses as its underlying int, so an undefined
        /// StartAttachmentBehaviorConstants value is passed through unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SetStartObject([In, MarshalAs(UnmanagedType.IDispatch)] object StartObject, [In] StartAttachmentBehaviorConstants StartAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);
        /// <summary>
        /// Returns object, x, y and Keypoint but not the attachment behavior;
        /// StartAttachmentBehavior reads that.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void GetStartObject([MarshalAs(UnmanagedType.IDispatch)] out object StartObject, out double x, out double y, out bool Keypoint);
        /// <summary>
        /// Has no setter; among these members only SetStartObject takes this value.
        /// </summary>
        [DispId(0x20)]
        StartAttachmentBehaviorConstants StartAttachmentBehavior { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)] get; }
        /// <summary>
        /// Mirrors SetStartObject for the connect end and is two-dimensional, unlike the
        /// three-coordinate SetConnect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SetConnectObject([In, MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In] ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);
        /// <summary>
        /// As with GetStartObject, the behavior is not returned here; ConnectAttachmentBehavior
        /// reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void GetConnectObject([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObject, out double x, out double y, out bool Keypoint);
        [DispId(0x23)]
        ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Two coordinates only, matching the start-object members rather than the three used for
        /// the terminator and connect points.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartPoint([In] double x, [In] double y);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        void GetStartPoint(out double x, out double y);
        /// <summary>
        /// Tolerance is optional. Omitting it in C# passes default(double), 0.0, which reaches the
        /// native side as a real value, not a missing argument.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyStartPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [Optional, In] double Tolerance);
        /// <summary>
        /// Same parameters and optional Tolerance as ModifyStartPoint, applied to the connect end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void ModifyConnectPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [Optional, In] double Tolerance);
        /// <summary>
        /// Has neither a DispId nor the FNonBrowsable flag; one call returns both Object and
        /// ConnectToGroupObject as out IDispatch references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GraphicConnectionObjectEX([MarshalAs(UnmanagedType.IDispatch)] out object Object, [MarshalAs(UnmanagedType.IDispatch)] out object ConnectToGroupObject);
    }
}
