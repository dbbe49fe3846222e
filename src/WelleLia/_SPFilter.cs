/*
 * Declares the COM dual interface for a filter. It has properties for its data pile, criteria,
 * item type and name, a call that runs the filter over one item collection into another, and a
 * call that exchanges the filter with a read-write cache. A getter and setter that share a DispId
 * form one COM property. The runtime forwards every call to the COM object, so member order must
 * match the vtable that dual callers use.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport, Guid("D6E8F8D9-D0D5-4EE3-B27B-C9CC586E14A2")]
    public interface _SPFilter
    {
        /// <summary>
        /// set_ accessors take an object marshalled as IDispatch and map to a COM property-putref,
        /// which assigns an object reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x6803000a)]
        void set_ISPFilter_DataPile([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6803000a), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPDataPile get_ISPFilter_DataPile();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030007)]
        void set_ISPFilter_Criteria([MarshalAs(UnmanagedType.IDispatch), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030007), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPCriterions get_ISPFilter_Criteria();
        /// <summary>
        /// let_ accessors map to a COM property-put and pass a VARIANT. No getter is declared here
        /// for ItemType or Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030003)]
        void let_ISPFilter_ItemType([MarshalAs(UnmanagedType.Struct), In] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030002)]
        void let_ISPFilter_Name([MarshalAs(UnmanagedType.Struct), In] object p0);
        /// <summary>
        /// Both collections travel by reference in and out, so the COM side may replace either
        /// caller variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030017)]
        int ISPFilter_FilterItems([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItems inISPItems, [MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItems outISPItems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003001b)][return: MarshalAs(UnmanagedType.Struct)]
        object ReadWriteFilter([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache, [MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPDataPile Dp);
    }
}
