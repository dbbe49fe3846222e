/*
 * Declares the COM vtable interface through which the runtime calls a native leader object.
 * Callers set and read its terminator, free-space, connect and start points and attached objects,
 * using 3D coordinates for the terminator and connect pairs and 2D coordinates for the start point
 * and attachment objects. Each Get method mirrors a Set method and returns the same values through
 * out parameters. The runtime supplies the implementation, so the declarations carry only
 * signatures and marshaling rules.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{
    /// <summary>
    /// Because the interface derives from IUnknown, each member binds to a vtable slot in
    /// declaration order. Inserting, removing or reordering a member shifts every later slot, and
    /// calls then reach the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("C4425BA0-9043-11CE-93F4-080036373002")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IHLeader
    {
        [DispId(1)]
        DimStyle Style
        {
            // The returned pointer is wrapped as the DimStyle interface rather than as a
            // late-bound object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The object crosses the boundary as an IDispatch pointer, together with x, y, z and the
        /// Keypoint flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetTerminator([In, MarshalAs(UnmanagedType.IDispatch)] object TerminatorObj, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);
        /// <summary>
        /// Each value comes back through out parameters in the same order SetTerminator takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetFreeSpacePoint([In] double x, [In] double y, [In] double z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetFreeSpacePoint(out double x, out double y, out double z);
        /// <summary>
        /// Takes the same argument shape as SetTerminator, and GetConnect below returns the same
        /// fields in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SetConnect([In, MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void GetConnect([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObj, out double x, out double y, out double z, out bool Keypoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectPoint([In] double x, [In] double y, [In] double z);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectPoint(out double x, out double y, out double z);
        [DispId(28)]
        object Plane
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        /// <summary>
        /// The layer name is marshaled as a BSTR in both directions.
        /// </summary>
        [DispId(29)]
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
        /// Unlike SetConnect, this takes only x and y plus a StartAttachmentBehaviorConstants
        /// value. The StartAttachmentBehavior property has only a getter, so this is the only
        /// setter shown for that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartObject([In, MarshalAs(UnmanagedType.IDispatch)] object StartObject, [In] StartAttachmentBehaviorConstants StartAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetStartObject([MarshalAs(UnmanagedType.IDispatch)] out object StartObject, out double x, out double y, out bool Keypoint);
        [DispId(32)]
        StartAttachmentBehaviorConstants StartAttachmentBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Mirrors SetStartObject for the connect end, and ConnectAttachmentBehavior is likewise
        /// get-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectObject([In, MarshalAs(UnmanagedType.IDispatch)] object ConnectObject, [In] ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectObject([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObject, out double x, out double y, out bool Keypoint);
        [DispId(35)]
        ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartPoint([In] double x, [In] double y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetStartPoint(out double x, out double y);
        /// <summary>
        /// Tolerance is marked Optional, so C# callers may omit it, while Keypoint and disconnect
        /// must always be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyStartPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [In, Optional] double Tolerance);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyConnectPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [In, Optional] double Tolerance);
    }
}
