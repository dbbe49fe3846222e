/*
 * Declares managed views of COM objects from a plant data library. A client uses them to read and
 * write saved view templates, keep a keyed set of views, record item edits for undo, hold unique
 * attributes, and receive change notifications for layouts and views. Every member is an
 * InternalCall stub. The runtime forwards each call through COM, so there is no managed body to
 * step into. Lists come back as VBA Collection objects or as enumerators, and many arguments
 * travel by reference, so the COM object can replace what the caller passed.
 */
namespace WelleLia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;

    /// <summary>
    /// Dual interface for one view template, exposed as explicit accessor methods rather than C#
    /// properties. A set_ method passes an object reference as IDispatch, and a let_ method passes
    /// a value as a VARIANT. A get_ method shares the DispId of its setter because both address the
    /// same COM property. TemplateName, NavigateAttribute, ViewID, DefaultLayout, DefaultFilter,
    /// ItemType and Name have only let_ here, so this interface can write them but not read them
    /// back.
    /// </summary>
    [ComImport, Guid("E2255260-1EFE-49E1-8F74-15BCFDFDE99F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPTPView
    {
        /// <summary>
        /// Accepts any object marshaled as IDispatch, while the matching getter returns
        /// Valnovex.BELTEVIK.ISPAttributions; the managed signature does not check that the argument
        /// implements that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)]
        void set_ISPTPView_Attribution([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000b)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPTPView_Attribution();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000a)]
        Valnovex.BELTEVIK.ISPTPChildViews get_ISPTPView_ChildViews();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a string, a number or another
        /// boxed value can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030009)]
        void let_ISPTPView_TemplateName([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6803000a)]
        void set_ISPTPView_ChildViews([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030007)]
        void let_ISPTPView_NavigateAttribute([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030006)]
        void let_ISPTPView_ViewID([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)]
        void set_ISPTPView_LayoutNames([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        /// <summary>
        /// The layout names, like the filter names below, come back as a VBA Collection, whose
        /// items are indexed from 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)]
        Collection get_ISPTPView_LayoutNames();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030004)]
        void set_ISPTPView_FilterNames([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Collection get_ISPTPView_FilterNames();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030003)]
        void let_ISPTPView_DefaultLayout([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)]
        void let_ISPTPView_DefaultFilter([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_ISPTPView_ItemType([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void let_ISPTPView_Name([In, MarshalAs(UnmanagedType.Struct)] object p0);
    }

    /// <summary>
    /// Dual interface over a set of view templates. It inherits IEnumerable so foreach works
    /// through GetEnumerator. Add and Remove take a DBFlag by reference alongside the view or key.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("831FA781-44E0-4E72-B36D-DAE60CEC94F4")]
    public interface _SPTPViews : IEnumerable
    {
        /// <summary>
        /// Both arguments are passed by reference as in/out, so the COM object may rewrite either
        /// one; read them again after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        void ISPTPViews_Clone([In, MarshalAs(UnmanagedType.Struct), Out] ref object vIndexKey, [In, MarshalAs(UnmanagedType.IDispatch), Out] ref object rSPTPView);
        /// <summary>
        /// Returns a bool from the COM object and takes both the view and the DBFlag by reference,
        /// so either may differ on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        bool ISPTPViews_Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPView rSPTPView, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ISPTPViews_Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator member. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, so the collection can be walked with foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// ViewName is marked optional and passed by reference as a VARIANT.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ISPTPViews_GetViews([In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object ViewName);
        /// <summary>
        /// lParentID is a 32-bit integer passed by value, while vAppID travels as a VARIANT; the
        /// names come back as a VBA Collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        Collection ISPTPViews_GetViewNames([In] int lParentID, [In, MarshalAs(UnmanagedType.Struct)] object vAppID);
        /// <summary>
        /// ViewObject is in/out, so the reference the caller holds may be replaced by one the COM
        /// object writes back; the bool is the call's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        bool ISPTPViews_Update([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPTPView ViewObject);
    }

    /// <summary>
    /// Dual interface for grouping item edits into transactions that can be undone, combined,
    /// rolled back or cleared. The interface itself enforces no call order, and each call goes
    /// straight to the COM object.
    /// </summary>
    [ComImport, Guid("E488F1CF-5B1B-48FD-9EB5-7FC04D7D148F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _TransactionServices
    {
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EndTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        void BeginTransaction();
        /// <summary>
        /// Item is passed by reference, as in DeleteItem and ModifyItem, so the COM object may
        /// write back a different reference.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddItem([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPItem Item);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeleteItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem Item);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        void ModifyItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem Item);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearTransactions();
        /// <summary>
        /// Enabled is a single COM property: get_ and set_ share one DispId.
        /// </summary>
        [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool get_Enabled();
        /// <summary>
        /// The setter takes the bool by reference, so pass a variable rather than a literal, and
        /// its value may be changed on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030000)]
        void set_Enabled([In, Out] ref bool p0);
        /// <summary>
        /// All four arguments are in/out. The three Collection arguments are named for inserts,
        /// modifications and deletions. Because they are passed by reference, the COM object may
        /// fill or replace them, so read them from the variables after the call.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UndoTransaction([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPBufferedData bufferedData, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Collection insertCollection, [Out, In, MarshalAs(UnmanagedType.Interface)] ref Collection modifyCollection, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Collection deleteCollection);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CombineUndoTransactions();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        void RollbackTransaction();
    }

    /// <summary>
    /// Enumerable set of InteropigrClientData3V412.UniqueAtt objects, with Add, Remove and the same
    /// DispId -4 enumerator as the view set.
    /// </summary>
    [ComImport, Guid("F4F9348C-AAE4-42A3-8AE1-3D9D61DE91C4"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _UniqueAtts : IEnumerable
    {
        /// <summary>
        /// Returns a UniqueAtt and takes the new member and its key by reference; sKey is marshaled
        /// as a BSTR and marked optional.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        InteropigrClientData3V412.UniqueAtt Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref InteropigrClientData3V412.UniqueAtt objNewMember, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);
        /// <summary>
        /// vntIndexKey is a VARIANT passed by reference, so one parameter can carry either a
        /// numeric index or a string key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Pure dispatch interface, called through IDispatch by DispId, carrying one notification that
    /// layouts have changed.
    /// </summary>
    [ComImport, Guid("E8C070F8-E696-4918-B15D-05950E7E53BB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __SPTPLayouts
    {
        /// <summary>
        /// PreserveSig stops the HRESULT from being turned into an exception, and with a void
        /// return any failure code is dropped.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void HasChanged();
    }

    /// <summary>
    /// Parameterless and void to match HasChanged, so a handler of this type fits the layout change
    /// notification; ComVisible(false) keeps the delegate out of COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void __SPTPLayouts_HasChangedEventHandler();

    /// <summary>
    /// Same shape as the layouts notification interface, but it signals that views have changed and
    /// carries its own GUID.
    /// </summary>
    [ComImport, Guid("E1109244-56E9-42A5-A3AD-259431A4B4B8"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __SPTPViews
    {
        /// <summary>
        /// As with the layouts callback, PreserveSig with a void return means a failure code from
        /// this call is never raised as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void HasChanged();
    }

    /// <summary>
    /// Matches __SPTPViews.HasChanged, with no arguments and no return value, so a handler for the
    /// view change notification has this shape.
    /// </summary>
    [ComVisible(false)]
    public delegate void __SPTPViews_HasChangedEventHandler();
}
