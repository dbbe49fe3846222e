/*
 * Declares runtime-callable wrappers for two COM classes: a collection of child views and a
 * layout. Every member is an extern with no managed body, so the interop runtime forwards each
 * call to the matching slot of the COM interface it implements and converts arguments as the
 * MarshalAs attributes say. A member appears once for each interface it answers for. The public
 * ones serve the class, while explicit implementations are reached only through a reference typed
 * as that interface. All state lives in the COM object, so which keys and values are accepted, and
 * what each call returns, is decided there. A failed COM call surfaces as an exception, not as a
 * return code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelleLia
{
    /// <summary>
    /// Wrapper class for COM object SPTPChildViewsClass
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("78CCEAB8-6E97-4AC0-BA41-BC257F70CEC1")]
    public class SPTPChildViewsClass : _SPTPChildViews, SPTPChildViews, global::Valnovex.BELTEVIK.ISPTPChildViews, global::Valnovex.BELTEVIK.ISPTPChildViewsNET, System.Collections.IEnumerable
    {
        /// <summary>
        /// Wrapper for ISPTPChildViews.Add
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern bool ISPTPChildViews_Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref global::Valnovex.BELTEVIK.ISPTPChildView rChildView);

        /// <summary>
        /// Wrapper for ISPTPChildViews.Remove
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern void ISPTPChildViews_Remove([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Wrapper for ISPTPChildViews._NewEnum
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Adds a child view and returns the bool the COM object reports. The reference is passed
        /// in and copied back, so after the call the caller's variable may point to a different
        /// object. An overload further down takes ISPTPChildViewNET, and C# picks between them by
        /// the argument's static type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref global::Valnovex.BELTEVIK.ISPTPChildView rChildView);

        /// <summary>
        /// The key travels as a VARIANT, so any boxed value, such as an int or a string, can be
        /// passed. Which kinds and ranges of key the collection accepts, and what happens on an
        /// unknown key, is decided by the COM object.
        /// </summary>
        public virtual extern global::Valnovex.BELTEVIK.ISPTPChildView this[[In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Count is read from the COM object on every access, so it reflects adds and removes made
        /// through any interface. A value cached before a loop of Remove calls will go stale.
        /// </summary>
        public virtual extern int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Removes by a VARIANT key passed by reference, so the caller's key variable may be
        /// rewritten when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Forwards to the COM object's own Dispose. It does not release this runtime-callable
        /// wrapper, which stays alive until it is collected or released with
        /// Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// The custom marshaler wraps the COM IEnumVARIANT in an IEnumerator. A foreach over a
        /// variable typed as ISPTPChildViews uses this slot rather than the public GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator global::Valnovex.BELTEVIK.ISPTPChildViews.GetEnumerator();

        /// <summary>
        /// This overload takes the NET child-view type. An argument whose static type is
        /// ISPTPChildViewNET resolves here, and one typed as ISPTPChildView goes to the overload
        /// above. The same copy-back rule applies to the reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref global::Valnovex.BELTEVIK.ISPTPChildViewNET rChildView);

        /// <summary>
        /// Indexer for ISPTPChildViewsNET. It returns the NET child-view type and is visible only
        /// through a reference of that interface type, while the public indexer returns
        /// ISPTPChildView. The key rules are the same.
        /// </summary>
        extern global::Valnovex.BELTEVIK.ISPTPChildViewNET global::Valnovex.BELTEVIK.ISPTPChildViewsNET.this[[In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Count as seen through ISPTPChildViewsNET, read live from the COM object like the public
        /// Count.
        /// </summary>
        extern int global::Valnovex.BELTEVIK.ISPTPChildViewsNET.Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Remove through ISPTPChildViewsNET. The key is again passed by reference and may be
        /// rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void global::Valnovex.BELTEVIK.ISPTPChildViewsNET.Remove([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        /// <summary>
        /// Dispose through ISPTPChildViewsNET. It only calls the COM method and leaves the wrapper
        /// itself unreleased.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void global::Valnovex.BELTEVIK.ISPTPChildViewsNET.Dispose();

        /// <summary>
        /// Enumerator for callers holding an ISPTPChildViewsNET reference. It is wrapped by the
        /// same custom marshaler as the other two enumerators.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern System.Collections.IEnumerator global::Valnovex.BELTEVIK.ISPTPChildViewsNET.GetEnumerator();
    }
    /// <summary>
    /// Wrapper class for COM object SPTPLayoutClass
    /// </summary>
    [ComImport]
    [Guid("C105EC72-E008-400B-9B86-1F37B680C119")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPTPLayoutClass : _SPTPLayout, SPTPLayout, global::Valnovex.BELTEVIK.ISPTPLayout, global::Valnovex.BELTEVIK.ISPTPLayoutNET
    {
        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_Sort
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027075)]
        public virtual extern void set_ISPTPLayout_Sort([In] [MarshalAs(UnmanagedType.IDispatch)] object p0);

        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_Sort
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern global::Valnovex.BELTEVIK.ISPSorts get_ISPTPLayout_Sort();

        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_Attributes
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        public virtual extern void set_ISPTPLayout_Attributes([In] [MarshalAs(UnmanagedType.IDispatch)] object p0);

        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_Attributes
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027074)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern global::Valnovex.BELTEVIK.ISPTPAttributes get_ISPTPLayout_Attributes();

        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_DisplayStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        public virtual extern void let_ISPTPLayout_DisplayStyle([In] [MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// Wrapper for ISPTPLayout.ISPTPLayout_Name
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        public virtual extern void let_ISPTPLayout_Name([In] [MarshalAs(UnmanagedType.Struct)] object p0);

        /// <summary>
        /// Wrapper for ISPTPLayout.Usage
        /// </summary>
        public virtual extern global::Valnovex.BELTEVIK.SPClientUsage Usage
        {
            // Usage crosses as the SPClientUsage enum's underlying integer. A cast value outside
            // the defined members is not stopped on this side.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for ISPTPLayout.Index
        /// </summary>
        public virtual extern int Index
        {
            // Index is a plain int with no range check here. Accepted values, and the handling of
            // out-of-range ones, rest with the COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for ISPTPLayout.Sort
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Sort([In] [MarshalAs(UnmanagedType.IDispatch)] object sort);

        /// <summary>
        /// Wrapper for ISPTPLayout.Sort
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern global::Valnovex.BELTEVIK.ISPSorts get_Sort();

        /// <summary>
        /// Wrapper for ISPTPLayout.Attributes
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Attributes([In] [MarshalAs(UnmanagedType.IDispatch)] object attributes);

        /// <summary>
        /// Wrapper for ISPTPLayout.Attributes
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern global::Valnovex.BELTEVIK.ISPTPAttributes get_Attributes();

        extern global::Valnovex.BELTEVIK.ISPTPAttributes global::Valnovex.BELTEVIK.ISPTPLayout.Attributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Wrapper for ISPTPLayout.DisplayStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_DisplayStyle([In] [MarshalAs(UnmanagedType.Struct)] object displayStyle);

        /// <summary>
        /// Wrapper for ISPTPLayout.DisplayStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayStyle([In] [MarshalAs(UnmanagedType.IDispatch)] object displayStyle);

        /// <summary>
        /// Wrapper for ISPTPLayout.DisplayStyle
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DisplayStyle();

        /// <summary>
        /// Wrapper for ISPTPLayout.Name
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Name([In] [MarshalAs(UnmanagedType.Struct)] object name);

        /// <summary>
        /// Wrapper for ISPTPLayout.Name
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In] [MarshalAs(UnmanagedType.IDispatch)] object name);

        /// <summary>
        /// Wrapper for ISPTPLayout.Name
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Name();

        /// <summary>
        /// Calls the layout's COM Dispose. The runtime-callable wrapper lives on until it is
        /// collected or released explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// Wrapper for ISPTPLayout.IsSatelite
        /// </summary>
        public virtual extern int IsSatelite
        {
            // A raw int flag passed straight through, so any int reaches the COM object. It is not
            // a bool and is not normalized to 0 or 1.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for ISPTPLayout.IsSynchEde
        /// </summary>
        public virtual extern int IsSynchEde
        {
            // Another raw int flag with the same pass-through behaviour as IsSatelite.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Usage as reached through ISPTPLayoutNET, a separate interface slot from the public Usage
        /// property.
        /// </summary>
        extern global::Valnovex.BELTEVIK.SPClientUsage global::Valnovex.BELTEVIK.ISPTPLayoutNET.Usage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Index through ISPTPLayoutNET, with the same lack of range checking as the public Index.
        /// </summary>
        extern int global::Valnovex.BELTEVIK.ISPTPLayoutNET.Index
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This overload takes ISPSortsNET. An argument statically typed as that interface resolves
        /// here, while one typed as object goes to the IDispatch set_Sort above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Sort([In] [MarshalAs(UnmanagedType.Interface)] global::Valnovex.BELTEVIK.ISPSortsNET sort);

        /// <summary>
        /// Like set_Sort, the overload is chosen by the argument's static type: ISPTPAttributesNET
        /// comes here, and object goes to the IDispatch form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Attributes([In] [MarshalAs(UnmanagedType.Interface)] global::Valnovex.BELTEVIK.ISPTPAttributesNET attributes);

        /// <summary>
        /// Sends the value as a BSTR. A string is more specific than object, so
        /// set_DisplayStyle("x") resolves here and sends text. An argument typed as object goes to
        /// the IDispatch overload even when it holds a string, and let_DisplayStyle passes it by
        /// value as a VARIANT instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayStyle([In] [MarshalAs(UnmanagedType.BStr)] string displayStyle);

        /// <summary>
        /// Follows the same overload rule as set_DisplayStyle. A string argument sends a BSTR name,
        /// and an object-typed argument takes the IDispatch path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In] [MarshalAs(UnmanagedType.BStr)] string name);

        /// <summary>
        /// Dispose through ISPTPLayoutNET. It only calls the COM method and does not release the
        /// wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void global::Valnovex.BELTEVIK.ISPTPLayoutNET.Dispose();
    }
}
