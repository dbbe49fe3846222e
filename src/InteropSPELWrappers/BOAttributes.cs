/*
 * Declares hidden COM interfaces through which .NET code reaches two members of an attribute
 * collection: the wrapped native ISPAttributes collection and a boolean edit lock. The three
 * interfaces share one member layout but have different interface IDs, so casting a COM object to
 * one of them makes the runtime query for that ID, and the cast fails with InvalidCastException
 * when the object lacks it. Declaration order, gap members included, fixes the vtable slots the
 * calls go through.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace InteropSPELWrappers
{
    [ComImport]
    [Guid("66DC4AEC-AF1D-43A7-89A4-DA524D7C0441")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface BOAttributes___v0
    {
        /// <summary>
        /// Holds vtable positions ahead of WrappedISPAttributes; removing or moving it would send
        /// the property accessors to other native entries.
        /// </summary>
        void _VtblGap7_12();

        /// <summary>
        /// Getter and setter share one dispatch ID, as COM property get and put do, so late-bound
        /// callers reach both through it.
        /// </summary>
        [DispId(1745027081)]
        Valnovex.BELTEVIK.ISPAttributes WrappedISPAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Holds further vtable positions between the two properties, so LockEdit lands on its
        /// native entries; it must stay where it is.
        /// </summary>
        void _VtblGap21_12();

        /// <summary>
        /// Only stores and returns a flag on the native object; nothing declared here checks the
        /// flag before WrappedISPAttributes is read or set.
        /// </summary>
        [DispId(1745027082)]
        bool LockEdit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
    }
}

namespace InteropSPELWrappers
{
    /// <summary>
    /// Same members and dispatch IDs as the interface above but a different interface ID, so COM
    /// and .NET treat the two as separate types, and an object implementing one need not implement
    /// the other.
    /// </summary>
    [ComImport]
    [Guid("A40DA5E3-D1E9-45AF-8803-084403664D0B")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface BOAttributes___v1
    {
        void _VtblGap7_12();

        [DispId(1745027081)]
        Valnovex.BELTEVIK.ISPAttributes WrappedISPAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        void _VtblGap21_12();

        [DispId(1745027082)]
        bool LockEdit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
    }
}

namespace InteropSPELWrappers
{
    /// <summary>
    /// Likewise a distinct interface ID with the same layout; the gap members must keep their
    /// positions here too.
    /// </summary>
    [ComImport]
    [Guid("0FFD137D-A38E-4DCD-9703-C543601AC81D")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface BOAttributes___v2
    {
        void _VtblGap7_12();

        [DispId(1745027081)]
        Valnovex.BELTEVIK.ISPAttributes WrappedISPAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        void _VtblGap21_12();

        [DispId(1745027082)]
        bool LockEdit
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            set;
        }
    }
}
