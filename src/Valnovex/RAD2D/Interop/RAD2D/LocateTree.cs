/*
 * Declares a dispatch interface for walking a tree of pickable objects. GetChildren takes any node
 * and returns its children as a LocateNodes list, and the items of that list can be fed back into
 * GetChildren, so a walk can recurse until IsLeaf reports true. LeafNodes gives all leaves as one
 * list directly. IsInside and IsLocal each answer a yes-or-no question about a single object.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0943E504-2F68-11D1-BF39-080036E87B02")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface LocateTree
    {
        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(2)]
        LocateNodes LeafNodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(7)]
        ObjectType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            set;
        }

        /// <summary>
        /// The parent is marshaled as IDispatch, so items read from a LocateNodes list can be
        /// passed back in unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        LocateNodes GetChildren([MarshalAs(UnmanagedType.IDispatch)] object ParentObject);

        /// <summary>
        /// IsLeaf, IsInside and IsLocal share one shape: an IDispatch object in and a bool out,
        /// with no list involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(4)]
        bool IsLeaf([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [MethodImpl((MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig))]
        [DispId(5)]
        bool IsInside([MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        bool IsLocal([MarshalAs(UnmanagedType.IDispatch)] object Object);
    }
}
