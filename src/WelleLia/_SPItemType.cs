/*
 * Declares the COM dual interface for an item type. It holds several attribution collections
 * (dependent, general, named, owned, one-to-one, filtered) as object properties, plus a
 * filtered-relationships property. One call fills a data pile with the item's attributes, and
 * another exchanges the item type with a read-write cache together with its item type collection.
 * Each property is a getter and setter pair under one DispId, and the runtime forwards every call
 * to the COM object. Member order must stay as declared, because a dual interface is also called
 * through its vtable.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("C3A01FBE-01AC-4880-A169-672600DD88C5"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _SPItemType
    {
        /// <summary>
        /// Each attribution setter accepts a plain object that the marshaler passes as IDispatch,
        /// while its getter returns ISPAttributions. The typed view therefore depends on the COM
        /// object implementing that interface.
        /// </summary>
        [DispId(0x6803002c), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_DependentAttributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803002c)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_DependentAttributions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030029), SpecialName]
        void set_ISPItemType_Attributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030029), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPItemType_Attributions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030028)]
        void set_NamedAttributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030028)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_NamedAttributions();
        /// <summary>
        /// GetItemAttributes takes the concrete SPDataPile class by reference, not the ISPDataPile
        /// interface used elsewhere. Callers need that type, and the COM side may replace the
        /// variable.
        /// </summary>
        [DispId(0x6003002f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetItemAttributes([MarshalAs(UnmanagedType.Interface), In, Out] ref SPDataPile mDataPile);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030010)]
        void set_OwnedAttributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030010), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_OwnedAttributions();
        [DispId(0x6803000f), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_OneToOneAttributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [DispId(0x6803000f), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_OneToOneAttributions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000e)]
        void set_FilteredAttributions([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000e)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_FilteredAttributions();
        /// <summary>
        /// FilteredRels differs from the attribution properties: its getter is declared first, and
        /// its setter takes the value by reference as a COM interface, not as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030008), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        FilteredRels get_FilteredRels();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030008)]
        void set_FilteredRels([MarshalAs(UnmanagedType.Interface), In, Out] ref FilteredRels p0);
        /// <summary>
        /// The cache and the ISPItemTypes collection both pass by reference in and out. The int
        /// result comes straight from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030030)]
        int ReadWriteItemType([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache, [MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItemTypes ISPItemTypes);
    }
}
