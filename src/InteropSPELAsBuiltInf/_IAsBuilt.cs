/*
 * Declares the component's main dual interface for managed callers. It covers applying scope and
 * changes as XML strings, fetching items, merging, listing deleted, completed, merged and claimed
 * items, batch status changes and getting an operating-case validator. Because the interface is
 * imported as dual, early-bound calls go through its vtable. The declaration order must therefore
 * match the component's type library; reordering members breaks those calls even though the
 * DispIds stay correct. Every member is InternalCall, so the runtime forwards it to the COM
 * object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using Valnovex.BELTEVIK;

namespace InteropSPELAsBuiltInf
{
    [Guid("04B7C4AE-68A8-4433-B509-1E022D7C31CD")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _IAsBuilt
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ApplyScope([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strXMLItems);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetISPItem([In][MarshalAs(UnmanagedType.I4)] int ConnectionID, [In, MarshalAs(UnmanagedType.BStr)] string SP_ID, [In, MarshalAs(UnmanagedType.BStr)] string strSameAsXML, [In, MarshalAs(UnmanagedType.BStr)] string strItemTag, [In, MarshalAs(UnmanagedType.BStr)] string strPlantGroupID, [In, MarshalAs(UnmanagedType.VariantBool)] bool bSearchAsBuilt, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItem objISPItem, [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object varXML, [In, MarshalAs(UnmanagedType.BStr), Optional] string strItemType);
        #region "Properties Section (_IAsBuilt)"
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ProjectID();
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ProjectID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string __MIDL___IAsBuilt0001);
        [DispId(5)]
        int ProjectModelItemCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(5)]
            get;
        }
        /// <summary>
        /// Read-only count: only a getter is declared.
        /// </summary>
        [DispId(6)]
        int ProjectDocumentCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(6)]
            get;
        }
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_ProjectConnectionID();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ProjectConnectionID([In, Out, MarshalAs(UnmanagedType.I4)] ref int __MIDL___IAsBuilt0005);
        #endregion
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetScope([In, MarshalAs(UnmanagedType.Struct)] object varMainItem, [In] ScopeSource scpSource, [In, MarshalAs(UnmanagedType.VariantBool)] bool bViewRelatedItems = true);
        #region "Properties Section (_IAsBuilt)"
        /// <summary>
        /// Here the setter is declared before the getter, unlike ProjectID; that order is part of
        /// the vtable layout and must be kept.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_PlantConnectionID([In, Out, MarshalAs(UnmanagedType.I4)] ref int __MIDL___IAsBuilt0009);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.I4)]
        int get_PlantConnectionID();
        #endregion
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        int ApplyChanges([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strXMLItems);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetRelatedItems([In, MarshalAs(UnmanagedType.BStr)] string SP_ID, [In] ScopeSource iSource);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool IsItemLocked([In, MarshalAs(UnmanagedType.BStr)] string SP_ID, [In, MarshalAs(UnmanagedType.BStr)] string ItemType, [In, MarshalAs(UnmanagedType.I4)] int nConnectionID);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int MergeItems([In, MarshalAs(UnmanagedType.VariantBool)] bool bTestMode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strRejectedXML, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string strXMLItems, [In, MarshalAs(UnmanagedType.VariantBool)] bool bRunTest = true);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeletedItems();
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCompletedItems();
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetConnection();
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMergedItems();
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        int BatchStatusChange([In] ItemProjectStatus iStatus);
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetClaimedItems();
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetProjectStatus([In][MarshalAs(UnmanagedType.I4), Optional] int nConnectionID);
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IOperatingCaseValidator GetOpCaseValidator();
    }
}
