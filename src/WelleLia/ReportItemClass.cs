/*
 * Binds managed code to a COM report-item object, so every getter and setter here runs in the
 * component and none has a C# body. A report item holds report and view identifiers, a layout and
 * filter, its parent by number and by name, a name, a variant of data items, child items, a repeat
 * flag and group-by settings. The same state is reached through three routes: the
 * ISPReportItem_-prefixed pairs, the plain get_/set_ methods, and explicit ISPReportItemNET
 * members. Because every member forwards to one component instance, a value set through one route
 * can be read through another, and no call order is imposed here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace WelleLia
{
    /// <summary>
    /// ComImport with FCanCreate means that new ReportItemClass() activates the COM class named by
    /// the Guid, and ClassInterfaceType.None means only the listed interfaces describe it. Every
    /// extern InternalCall member below is dispatched by the runtime to that object.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("6FB4F8F1-E157-4344-A21E-0FD1BDF98D08")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportItemClass : _ReportItem, ReportItem, ISPReportItem, ISPReportItemNET
    {
        /// <summary>
        /// The getter and setter share one DispId, so a late-bound caller sees a single read-write
        /// property. Because the collection is passed by ref with In and Out, the component may
        /// replace the caller's reference when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027089)]
        public virtual extern void set_ISPReportItem_GroupAttributes([MarshalAs(UnmanagedType.Interface), In, Out] ref VBA.Collection p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027089)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection get_ISPReportItem_GroupAttributes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027088)]
        public virtual extern void set_ISPReportItem_ParentItemName([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ISPReportItem_ParentItemName();

        /// <summary>
        /// The filter goes in as an IDispatch pointer, so the argument must be a COM object or a
        /// COM-visible managed object. The getter returns the typed ISPFilter interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027084)]
        public virtual extern void set_ISPReportItem_Filter([MarshalAs(UnmanagedType.IDispatch), In] object p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027084)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPFilter get_ISPReportItem_Filter();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027083)]
        public virtual extern void set_ISPReportItem_Layout([MarshalAs(UnmanagedType.IDispatch), In] object p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027083)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPTPLayout get_ISPReportItem_Layout();

        /// <summary>
        /// The map string is passed by ref with In and Out, so after this call the caller's
        /// variable holds whatever string the component leaves in it, which may differ from the one
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        public virtual extern void set_ISPReportItem_GroupByAttributeMap([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ISPReportItem_GroupByAttributeMap();

        /// <summary>
        /// No DispId is declared here, so the call reaches the object through its interface layout
        /// rather than through a dispatch number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ReportID([In] int __MIDL__ISPReportItem0001);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ReportID();

        /// <summary>
        /// This overload takes object marshaled as IDispatch. When the argument's static type is
        /// ISPTPLayoutNET, overload resolution picks the later set_Layout instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Layout([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPReportItem0003);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPTPLayout get_Layout();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPReportItem0005);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPFilter get_Filter();

        /// <summary>
        /// ParentID is a short while ReportID and ViewID are int, so only values from -32768 to
        /// 32767 fit. For example, 40000 needs an explicit cast and then wraps to -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentID([In] short __MIDL__ISPReportItem0007);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short get_ParentID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemName([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPReportItem0009);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ItemName();

        /// <summary>
        /// UnmanagedType.Struct on object marshals the value as a VARIANT, so a scalar, an array or
        /// a COM object can pass through. The getter returns whatever variant the component holds,
        /// boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DataItems([MarshalAs(UnmanagedType.Struct), In] object __MIDL__ISPReportItem0011);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DataItems();

        /// <summary>
        /// Child items cross as an ISPReportItems interface pointer, and get_ChildItems hands back
        /// the same interface type rather than a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ChildItems([MarshalAs(UnmanagedType.Interface), In] ISPReportItems __MIDL__ISPReportItem0013);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPReportItems get_ChildItems();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Repeat([In] bool __MIDL__ISPReportItem0015);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Repeat();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewName([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPReportItem0017);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ViewName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ViewID([In] int __MIDL__ISPReportItem0019);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ViewID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_GroupByAttributes([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPReportItem0021);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GroupByAttributes();

        /// <summary>
        /// The same ref string semantics as the ISPReportItem_ pair apply, so the caller's string
        /// may be overwritten on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_GroupByAttributeMap(
            [MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItem0023);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GroupByAttributeMap();

        /// <summary>
        /// The flag is passed by ref, so a caller passing a local variable should read it again
        /// afterwards if it relies on the value sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UseGroupBy([In, Out] ref bool __MIDL__ISPReportItem0025);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UseGroupBy();

        /// <summary>
        /// Like the prefixed pair, this takes the VBA.Collection by ref, so the caller's reference
        /// may point to a different collection afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_GroupAttributes(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref VBA.Collection __MIDL__ISPReportItem0027);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection get_GroupAttributes();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItemName([MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItem0029);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParentItemName();

        /// <summary>
        /// This forwards to the component's own Dispose method. The runtime callable wrapper's
        /// reference count is separate and is released by the runtime or by
        /// Marshal.ReleaseComObject, not by this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// Explicit interface members such as this are reachable only through an ISPReportItemNET
        /// reference. They act on the same COM object as get_ReportID and set_ReportID.
        /// </summary>
        extern int ISPReportItemNET.ReportID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// This overload takes ISPTPLayoutNET as an interface pointer instead of IDispatch. There
        /// is no matching getter for this type, so reading the layout goes through get_Layout and
        /// yields ISPTPLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Layout([MarshalAs(UnmanagedType.Interface), In] ISPTPLayoutNET __MIDL__ISPReportItemNET0003);

        /// <summary>
        /// As with the layout, a filter set through ISPFilterNET is read back only as ISPFilter
        /// through get_Filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] ISPFilterNET __MIDL__ISPReportItemNET0005);

        extern short ISPReportItemNET.ParentID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string ISPReportItemNET.ItemName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// The ISPReportItemNET view of DataItems uses the same VARIANT marshaling in both
        /// directions as get_DataItems and set_DataItems.
        /// </summary>
        extern object ISPReportItemNET.DataItems { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct), In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ChildItems([MarshalAs(UnmanagedType.Interface), In] ISPReportItemsNET __MIDL__ISPReportItemNET0013);

        extern bool ISPReportItemNET.Repeat { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string ISPReportItemNET.ViewName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        extern int ISPReportItemNET.ViewID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string ISPReportItemNET.GroupByAttributes { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// On the ISPReportItemNET interface the group-by map stays a get_/set_ method pair rather
        /// than a property, because its setter takes the value by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPReportItemNET.set_GroupByAttributeMap([MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItemNET0023);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ISPReportItemNET.get_GroupByAttributeMap();

        /// <summary>
        /// The by-ref flag means the component can write a new value back into the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPReportItemNET.set_UseGroupBy([In, Out] ref bool __MIDL__ISPReportItemNET0025);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISPReportItemNET.get_UseGroupBy();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPReportItemNET.set_GroupAttributes(
            [MarshalAs(UnmanagedType.Interface), In, Out] ref VBA.Collection __MIDL__ISPReportItemNET0027);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern VBA.Collection ISPReportItemNET.get_GroupAttributes();

        /// <summary>
        /// The parent name is exchanged by ref as a BSTR, so the caller's string can come back
        /// replaced once the call completes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPReportItemNET.set_ParentItemName(
            [MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItemNET0029);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ISPReportItemNET.get_ParentItemName();

        /// <summary>
        /// This explicit Dispose is reached only through an ISPReportItemNET reference. It forwards
        /// to the same component object as the public Dispose above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPReportItemNET.Dispose();
    }


}
