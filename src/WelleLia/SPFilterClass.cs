/*
 * Exposes a creatable COM filter object to managed code, and every member is an extern stub that
 * the runtime forwards to the COM object, so no logic runs in these bodies. One object offers two
 * surfaces. The public members pass object parameters as IDispatch or VARIANT. The explicit
 * ISPFilterNET members take typed interfaces, ints and BSTR strings, and they are reached only
 * through an ISPFilterNET reference. Properties appear as paired get_, set_ and let_ accessors,
 * and get_Cursor hands out an ISPFilterCursor.
 */
namespace WelleLia
{
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport with FCanCreate, constructing SPFilterClass with new activates the COM
    /// class registered under this GUID rather than running a managed constructor;
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so members are
    /// reached through the listed interfaces.
    /// </summary>
    [ComImport, Guid("D9C51F0F-2B11-44A7-95FE-D9B955B799F0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SPFilterClass : _SPFilter, SPFilter, ISPFilter, ISPFilterNET
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000A)]
        public virtual extern void set_ISPFilter_DataPile([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        /// <summary>
        /// This getter and the setter just above carry the same DispId, so they are the two
        /// accessors of one dispatch property; the setter sends its argument as IDispatch and this
        /// getter returns the value typed as ISPDataPile.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6803000A), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern ISPDataPile get_ISPFilter_DataPile();
        /// <summary>
        /// set_ISPFilter_Criteria and get_ISPFilter_Criteria below share one DispId and form one
        /// dispatch property; the setter takes any object and marshals it as IDispatch, while the
        /// getter returns ISPCriterions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007), SpecialName]
        public virtual extern void set_ISPFilter_Criteria([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPCriterions get_ISPFilter_Criteria();
        /// <summary>
        /// let_ accessors take a value rather than a reference: MarshalAs(Struct) wraps the object
        /// in a VARIANT, unlike the set_ accessors, which pass an IDispatch pointer.
        /// </summary>
        [DispId(0x68030003), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPFilter_ItemType([In, MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// Like let_ISPFilter_ItemType, this sends the name as a VARIANT; no getter with this
        /// DispId appears in the class.
        /// </summary>
        [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_ISPFilter_Name([In, MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// Both collections are [In, Out] by ref, so the COM call can replace either reference, and
        /// the caller should read inISPItems and outISPItems again after the call; the int result
        /// is passed back as the COM method returns it.
        /// </summary>
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ISPFilter_FilterItems([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems inISPItems, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems outISPItems);
        /// <summary>
        /// Cache and data pile travel by ref in both directions, and the result comes back as a
        /// VARIANT, so the caller receives a boxed value or COM object as object and has to check
        /// its runtime type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6003001B), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object ReadWriteFilter([In, Out, MarshalAs(UnmanagedType.Interface)] ref IReadWriteCache RWCache, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPDataPile Dp);
        /// <summary>
        /// The Deleted and Relinked accessors here and the explicit ISPFilterNET.Deleted and
        /// Relinked properties below all reach the same underlying COM object.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Deleted([In] bool __MIDL__ISPFilter0001);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Deleted();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Relinked([In] bool __MIDL__ISPFilter0003);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Relinked();
        /// <summary>
        /// set_LinkedFilter is overloaded: this one takes object as IDispatch, and a later one
        /// takes ISPFilterNET; passing an SPFilterClass, which implements ISPFilterNET, binds to
        /// the typed overload because it is more specific than object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LinkedFilter([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPFilter0005);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPFilter get_LinkedFilter();
        /// <summary>
        /// UniqueID is an int, while FilterUID further down is a BSTR string; each has its own
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UniqueID([In] int __MIDL__ISPFilter0007);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UniqueID();
        /// <summary>
        /// Conjunctive is read and written as a VARIANT here, so get_Conjunctive returns object;
        /// the later set_Conjunctive(int) overload is an exact match for an int argument, so
        /// set_Conjunctive(1) binds there.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Conjunctive([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPFilter0009);
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_Conjunctive();
        /// <summary>
        /// ISPFilterType carries no MarshalAs, so the enum crosses as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FilterType([In] ISPFilterType __MIDL__ISPFilter0011);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern ISPFilterType get_FilterType();
        /// <summary>
        /// ChildFilters passes an ISPFilters interface pointer in both directions, unlike the
        /// IDispatch-typed setters such as set_DataPile just below.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ChildFilters([In, MarshalAs(UnmanagedType.Interface)] ISPFilters __MIDL__ISPFilter0013);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPFilters get_ChildFilters();
        /// <summary>
        /// This pair and set_ISPFilter_DataPile and get_ISPFilter_DataPile have the same parameter
        /// and return types but are distinct accessors; only the other pair carries a DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DataPile([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPFilter0015);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPDataPile get_DataPile();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Usage([In] SPClientUsage __MIDL__ISPFilter0017);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern SPClientUsage get_Usage();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Criteria([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPFilter0019);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPCriterions get_Criteria();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Index([In] int __MIDL__ISPFilter0021);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Index();
        /// <summary>
        /// Description crosses as a BSTR, which the interop marshaller creates from the managed
        /// string and converts back on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Description([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPFilter0023);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_Description();
        /// <summary>
        /// ItemType has three setters: let_ItemType sends a VARIANT, set_ItemType(object) sends
        /// IDispatch, and the later set_ItemType(string) sends a BSTR. A string argument binds to
        /// the string overload because it is more specific than object, so the IDispatch setter is
        /// chosen only for non-string arguments.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ItemType([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPFilter0026);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPFilter0026);
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_ItemType();
        /// <summary>
        /// Name follows the same pattern as ItemType: a VARIANT let_, an IDispatch set_, a BSTR
        /// set_Name(string) overload below, and a getter that returns object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_Name([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPFilter0029);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPFilter0029);
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_Name();
        /// <summary>
        /// This method has the same by-ref shape as ISPFilter_FilterItems; the explicit
        /// ISPFilterNET.FilterItems below has an identical signature but is reached only through an
        /// ISPFilterNET reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FilterItems([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems inISPItems, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems outISPItems);
        /// <summary>
        /// A ref argument must match the parameter type exactly, so a variable typed ISPItem binds
        /// here, while one typed ISPItemNET binds to the overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FilterItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItem inISPItem);
        /// <summary>
        /// Changed has only a getter on both surfaces, so managed callers cannot write it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Changed();
        /// <summary>
        /// The returned ISPFilterCursor is one of the interfaces SPFilterCursorClass implements,
        /// and that class's set_Filter accepts an ISPFilter such as this object.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPFilterCursor get_Cursor();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FilterUID([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPFilter0035);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_FilterUID();
        /// <summary>
        /// This public Dispose and the explicit ISPFilterNET.Dispose at the end are separate
        /// methods; a call on an SPFilterClass variable binds here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        /// <summary>
        /// Explicit ISPFilterNET properties are hidden on an SPFilterClass variable and need a
        /// cast, for example ((ISPFilterNET)filter).Deleted = true.
        /// </summary>
        extern bool ISPFilterNET.Deleted { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern bool ISPFilterNET.Relinked { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// This is the typed counterpart of set_LinkedFilter(object): the linked filter crosses as
        /// an ISPFilterNET interface pointer instead of IDispatch.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LinkedFilter([In, MarshalAs(UnmanagedType.Interface)] ISPFilterNET __MIDL__ISPFilterNET0005);
        extern int ISPFilterNET.UniqueID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Conjunctive([In] int __MIDL__ISPFilterNET0009);
        extern ISPFilterType ISPFilterNET.FilterType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern ISPFilters ISPFilterNET.ChildFilters { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// An ISPDataPile argument binds here rather than to set_DataPile(object), so it crosses as
        /// that interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DataPile([In, MarshalAs(UnmanagedType.Interface)] ISPDataPile __MIDL__ISPFilterNET0015);
        extern SPClientUsage ISPFilterNET.Usage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// An ISPCriterions argument selects this overload; set_Criteria(object) takes every other
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Criteria([In, MarshalAs(UnmanagedType.Interface)] ISPCriterions __MIDL__ISPFilterNET0019);
        extern int ISPFilterNET.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern string ISPFilterNET.Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ItemType([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPFilterNET0025);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPFilterNET0027);
        /// <summary>
        /// Because this implementation is explicit, filter.FilterItems(ref a, ref b) on an
        /// SPFilterClass variable calls the public FilterItems above, and only a call through
        /// ISPFilterNET lands here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISPFilterNET.FilterItems([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems inISPItems, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems outISPItems);
        /// <summary>
        /// This overload is chosen when the ref variable is typed ISPItemNET.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool FilterItem([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItemNET inISPItem);
        extern bool ISPFilterNET.Changed { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This property returns the same ISPFilterCursor type as get_Cursor.
        /// </summary>
        extern ISPFilterCursor ISPFilterNET.Cursor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern string ISPFilterNET.FilterUID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This Dispose is reached only through an ISPFilterNET reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPFilterNET.Dispose();
        extern bool Valnovex.BELTEVIK.ISPFilter.Changed { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPFilters Valnovex.BELTEVIK.ISPFilter.ChildFilters { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPFilter.Conjunctive { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPFilterCursor Valnovex.BELTEVIK.ISPFilter.Cursor { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool Valnovex.BELTEVIK.ISPFilter.Deleted { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPFilter.Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPFilterType Valnovex.BELTEVIK.ISPFilter.FilterType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPFilter.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPFilter.ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPFilter.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern bool Valnovex.BELTEVIK.ISPFilter.Relinked { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPFilter.UniqueID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.SPClientUsage Valnovex.BELTEVIK.ISPFilter.Usage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
