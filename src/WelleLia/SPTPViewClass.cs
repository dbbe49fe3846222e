/*
 * Wraps a COM-created drawing-template view so that .NET callers can read and assign its
 * properties. Every member is an extern stub that the runtime forwards to the underlying COM
 * object, so the class keeps no state of its own. Values travel through three accessor styles: let
 * passes a value boxed as a VARIANT, set passes an object reference as IDispatch (or, in the
 * ISPTPViewNET group, a BSTR string or typed interface), and get returns a VARIANT, typed
 * interface or plain value. The ISPTPView_-prefixed accessors carry explicit dispatch IDs, while
 * the unprefixed ones carry none.
 */
namespace WelleLia
{
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;

    /// <summary>
    /// ComImport with this Guid makes new SPTPViewClass() create the COM object registered under
    /// that CLSID, which FCanCreate marks as creatable. ClassInterfaceType.None means no class
    /// interface is generated, so members are reached through the implemented interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("D8814DE7-89BE-467E-9082-CDE49F034265")]
    public class SPTPViewClass : _SPTPView, SPTPView, ISPTPView, ISPTPViewNET
    {
        /// <summary>
        /// This setter and the getter below share one dispatch ID, so an IDispatch caller sees them
        /// as a single Attribution property. Each ID must match what the COM object reports; a
        /// wrong one would route the call to another member or fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000b)]
        public virtual extern void set_ISPTPView_Attribution([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPAttributions get_ISPTPView_Attribution();
        /// <summary>
        /// Returns the child views as a typed interface rather than a VARIANT, so the caller needs
        /// no cast. It shares its dispatch ID with set_ISPTPView_ChildViews below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPTPChildViews get_ISPTPView_ChildViews();
        /// <summary>
        /// Let accessors marshal p0 as a VARIANT, so the VARIANT type follows the runtime type of
        /// the argument: a string becomes a BSTR, and a null object becomes VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030009)]
        public virtual extern void let_ISPTPView_TemplateName([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803000a)]
        public virtual extern void set_ISPTPView_ChildViews([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        /// <summary>
        /// Each property in this group has its own dispatch ID, shared only by that property's
        /// accessors. A new accessor must reuse its property's ID and never take another
        /// property's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030007)]
        public virtual extern void let_ISPTPView_NavigateAttribute([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030006)]
        public virtual extern void let_ISPTPView_ViewID([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        public virtual extern void set_ISPTPView_LayoutNames([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        /// <summary>
        /// LayoutNames and FilterNames return a VBA Collection, which is one-based when indexed by
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection get_ISPTPView_LayoutNames();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030004)]
        public virtual extern void set_ISPTPView_FilterNames([In, MarshalAs(UnmanagedType.IDispatch)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection get_ISPTPView_FilterNames();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030003)]
        public virtual extern void let_ISPTPView_DefaultLayout([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030002)]
        public virtual extern void let_ISPTPView_DefaultFilter([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030001)]
        public virtual extern void let_ISPTPView_ItemType([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030000)]
        public virtual extern void let_ISPTPView_Name([In, MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// AppID, Usage and Index pass their values straight through without conversion, while
        /// LastErrorMessage below is marshalled as a BSTR, so a null string arrives as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_AppID([In] int __MIDL__ISPTPView0001);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_AppID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPView0003);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LastErrorMessage();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Usage([In] SPClientUsage __MIDL__ISPTPView0005);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern SPClientUsage get_Usage();
        /// <summary>
        /// TemplateName has three writers: let_TemplateName boxes any value as a VARIANT,
        /// set_TemplateName(object) passes a reference as IDispatch, and set_TemplateName(string)
        /// below passes a BSTR. For a string argument, C# overload resolution picks the string
        /// version, and so does a null literal, because string is more specific than object. To
        /// send a string through the VARIANT path, call let_TemplateName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_TemplateName([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0008);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_TemplateName([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPView0008);
        /// <summary>
        /// The VARIANT is unboxed to object, so the caller gets whatever type the COM object
        /// stored, and VT_EMPTY comes back as null. Check the type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_TemplateName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Index([In] int __MIDL__ISPTPView0010);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Index();
        /// <summary>
        /// An argument typed as ISPTPChildViews, or a null literal, binds to the typed overload
        /// further down, so only expressions of static type object reach this IDispatch version.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ChildViews([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0012);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPTPChildViews get_ChildViews();
        /// <summary>
        /// Follows the same overload rule as ChildViews: an ISPTPAttributions-typed argument
        /// selects the typed setter below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Attribution([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPView0014);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPAttributions get_Attribution();
        /// <summary>
        /// NavigateAttribute is written here as a VARIANT (let) or an IDispatch reference (set) and
        /// read as a VARIANT. The ISPTPViewNET property further down uses IDispatch in both
        /// directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_NavigateAttribute([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0017);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_NavigateAttribute([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0017);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_NavigateAttribute();
        /// <summary>
        /// ViewID follows the let/set/get pattern, and a string argument to a set_ViewID call binds
        /// to the BSTR overload further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_ViewID([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0020);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ViewID([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPTPView0020);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ViewID();
        /// <summary>
        /// Takes an object reference as IDispatch, while the overload further down takes a typed
        /// VBA Collection. A Collection-typed argument binds to that one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LayoutNames([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0022);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection get_LayoutNames();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FilterNames([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0024);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Collection get_FilterNames();
        /// <summary>
        /// DefaultLayout, DefaultFilter, ItemType and Name each pair a VARIANT let with an
        /// IDispatch set here and add a BSTR set overload in the ISPTPViewNET group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_DefaultLayout([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0027);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DefaultLayout([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0027);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultLayout();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_DefaultFilter([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0030);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DefaultFilter([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0030);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultFilter();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_ItemType([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0033);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ItemType([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0033);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_Name([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPTPView0036);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ISPTPView0036);
        /// <summary>
        /// Returns a VARIANT unboxed to object, like the other VARIANT getters, so a cast to string
        /// needs a type check first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Name();
        /// <summary>
        /// This public Dispose is declared apart from ISPTPViewNET.Dispose at the end, so a call
        /// through an ISPTPViewNET reference binds to that explicit declaration instead of this
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// AppID, LastErrorMessage, Usage and Index are also exposed as explicit ISPTPViewNET
        /// properties, reachable only through a reference of that interface type. They are declared
        /// separately from the get_/set_ methods above.
        /// </summary>
        extern ISPAttributions ISPTPView.Attribution { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        extern string ISPTPView.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        extern int ISPTPViewNET.AppID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        extern string ISPTPViewNET.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        extern SPClientUsage ISPTPViewNET.Usage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// This BSTR overload is chosen for any string or null-literal argument, which sends the
        /// value without VARIANT boxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_TemplateName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPViewNET0007);
        extern int ISPTPViewNET.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Typed as an interface, so a null literal binds here rather than to the object overload,
        /// because ISPTPChildViews is more specific than object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ChildViews([MarshalAs(UnmanagedType.Interface), In] ISPTPChildViews __MIDL__ISPTPViewNET0011);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Attribution([In, MarshalAs(UnmanagedType.Interface)] ISPAttributions __MIDL__ISPTPViewNET0013);
        /// <summary>
        /// Both directions use IDispatch, so this property expects and returns an object reference.
        /// Plain values go through let_NavigateAttribute instead.
        /// </summary>
        extern object ISPTPViewNET.NavigateAttribute { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ViewID([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPViewNET0017);
        /// <summary>
        /// A VBA Collection argument binds to this overload rather than to the IDispatch version
        /// above, and the same holds for set_FilterNames below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LayoutNames([MarshalAs(UnmanagedType.Interface), In] Collection __MIDL__ISPTPViewNET0019);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FilterNames([In, MarshalAs(UnmanagedType.Interface)] Collection __MIDL__ISPTPViewNET0021);
        /// <summary>
        /// The BSTR setters for DefaultLayout, DefaultFilter, ItemType and Name win overload
        /// resolution for any string argument, so a string never reaches the IDispatch versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DefaultLayout([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPViewNET0023);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DefaultFilter([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPViewNET0025);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ItemType([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPViewNET0027);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPViewNET0029);
        /// <summary>
        /// Explicit ISPTPViewNET.Dispose, reached only through an ISPTPViewNET reference, such as a
        /// using statement on a variable of that type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPTPViewNET.Dispose();
    }
}
