/*
 * Exposes a creatable native navigation object to managed code. Every member is an extern stub
 * that the runtime forwards to the native instance, so the class holds no managed state of its
 * own. Callers configure it through accessor pairs for parent item type and ID, relationship,
 * filter, view and layout, then read InListIDs. Most settings can be passed three ways: by value
 * as a VARIANT (let_), as an object reference through IDispatch (set_ taking object), or in a
 * typed form from ISPNavigationNET. All the interfaces are implemented by one COM object, so
 * casting an instance to any of them reaches the same native instance.
 */
namespace WelleLia
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;
    
    
    /// <summary>
    /// The GUID is the class ID the runtime uses to create the native object on new
    /// SPNavigationClass(), and FCanCreate marks the class as creatable. ComImport says the
    /// definition comes from the type library. ClassInterfaceType.None means no extra class
    /// interface is generated, so calls go only through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5109831-0835-4738-98AF-152637B9FAF6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SPNavigationClass : _SPNavigation, SPNavigation, Valnovex.BELTEVIK.ISPNavigation, Valnovex.BELTEVIK.ISPNavigationNET
    {
        /// <summary>
        /// The argument goes across as a VARIANT (UnmanagedType.Struct), so any boxed value can be
        /// given, and Let means assignment by value. The DispId is the member number used when the
        /// object is called late-bound through IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPNavigation_ParentItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object p0);

        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ISPNavigation_ParentItemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object p0);

        /// <summary>
        /// This getter and the setter after it share one DispId, which makes them the two halves of
        /// a single Filter property on the dispatch interface. The getter returns a typed
        /// ISPFilter, while the setter takes any object that can be exposed as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPFilter get_ISPNavigation_Filter();

        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPNavigation_Filter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object p0);

        /// <summary>
        /// View and Layout follow the same pattern, each under its own shared DispId: set_ passes
        /// an IDispatch reference and get_ returns the typed ISPTPView or ISPTPLayout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPNavigation_View([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object p0);

        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPTPView get_ISPNavigation_View();

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPNavigation_Layout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object p0);

        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPTPLayout get_ISPNavigation_Layout();

        /// <summary>
        /// The members from here on carry no DispId and are reached through the interface vtable.
        /// set_Relationship passes an object reference as IDispatch, and get_Relationship returns
        /// it typed as ISPItemRelationship.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Relationship([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0001);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItemRelationship get_Relationship();

        /// <summary>
        /// ParentItemType has a let_ form taking a VARIANT and a set_ form taking an IDispatch
        /// reference, following the Visual Basic split between assigning a value and assigning an
        /// object. get_ParentItemType returns a VARIANT, so callers get an object to convert; for
        /// example, a VT_I4 value comes back as a boxed Int32.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ParentItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object __MIDL__ISPNavigation0004);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItemType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0004);

        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_ParentItemType();

        /// <summary>
        /// ParentItemID repeats the same let/set/get trio: the value is passed as a VARIANT or an
        /// IDispatch reference and returned as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void let_ParentItemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object __MIDL__ISPNavigation0007);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0007);

        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object get_ParentItemID();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0009);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPFilter get_Filter();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_View([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0011);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPTPView get_View();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Layout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object __MIDL__ISPNavigation0013);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPTPLayout get_Layout();

        /// <summary>
        /// The VBA Collection it returns is indexed from 1, not 0, and holds its items as VARIANTs,
        /// so each item read through the interop arrives as an object to convert.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Collection get_InListIDs();

        /// <summary>
        /// Calls the native object's own method only. The runtime callable wrapper keeps its COM
        /// reference until it is collected or passed to Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// The overloads from here implement ISPNavigationNET. Relationship, filter, view and
        /// layout are passed as typed interface pointers instead of IDispatch, so C# callers get
        /// compile-time type checks and no VARIANT boxing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Relationship([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItemRelationship __MIDL__ISPNavigationNET0001);

        /// <summary>
        /// This overload sits beside the object-taking set_ParentItemType, and C# chooses between
        /// them by argument type: an int binds here, while a boxed value or object reference binds
        /// to the IDispatch version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItemType([System.Runtime.InteropServices.InAttribute()] int __MIDL__ISPNavigationNET0003);

        /// <summary>
        /// A string argument binds here rather than to the IDispatch form. It is marshaled as a
        /// BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL__ISPNavigationNET0005);

        /// <summary>
        /// Passing an ISPFilterNET selects this overload. Any other object reference goes to the
        /// IDispatch set_Filter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPFilterNET __MIDL__ISPNavigationNET0007);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_View([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPTPViewNET __MIDL__ISPNavigationNET0009);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Layout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPTPLayoutNET __MIDL__ISPNavigationNET0011);

        /// <summary>
        /// InListIDs and Dispose for ISPNavigationNET are explicit implementations, so they can be
        /// reached only through a reference cast to that interface, never through a
        /// SPNavigationClass variable. The public get_InListIDs and Dispose serve the other
        /// interfaces.
        /// </summary>
        extern Collection Valnovex.BELTEVIK.ISPNavigationNET.InListIDs
        {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
                        get;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPNavigationNET.Dispose();
        extern Valnovex.BELTEVIK.ISPFilter Valnovex.BELTEVIK.ISPNavigation.Filter { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPTPLayout Valnovex.BELTEVIK.ISPNavigation.Layout { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPNavigation.ParentItemID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPNavigation.ParentItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPItemRelationship Valnovex.BELTEVIK.ISPNavigation.Relationship { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPTPView Valnovex.BELTEVIK.ISPNavigation.View { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
