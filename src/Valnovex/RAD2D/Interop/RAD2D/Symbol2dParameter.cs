/*
 * Defines a late-bound COM dispatch interface for one symbol parameter. It exposes a name, a kind,
 * a numeric value with formatted text and units, and a list of related graphic objects, each with
 * a keypoint index. Every call goes through IDispatch::Invoke by its DispId, so the DispId numbers
 * must match the server; member order does not matter.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("37799061-37DB-11D0-A147-080036798002"), DefaultMember("Name"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface Symbol2dParameter
    {
        /// <summary>
        /// Only a getter is declared, so the parameter kind cannot be changed through this
        /// interface.
        /// </summary>
        [DispId(5)]
        SymbolParameterType Type { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(2)]
        string FormattedValue { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        UnitTypeConstants UnitsType { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        double Value { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        /// <summary>
        /// DispId 0 together with DefaultMember makes Name the default value property, so a
        /// late-bound caller reading the object itself gets this string.
        /// </summary>
        [DispId(0)]
        string Name { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void GetRelatedObjectCount(out int Count);
        /// <summary>
        /// Both results come back through out parameters: the object as an IDispatch reference and
        /// the keypoint index on it. GetRelatedObjectCount gives how many entries there are to ask
        /// for.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void GetRelatedObject([In] int index, [MarshalAs(UnmanagedType.IDispatch)] out object GraphicObject, out int Keypoint_Index);
    }
}
