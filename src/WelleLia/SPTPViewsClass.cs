/*
 * Wraps a COM collection of drawing views so managed code can add, look up, update, remove, count
 * and enumerate them through one runtime-callable wrapper. Every member is an extern InternalCall
 * stub. The runtime marshals the arguments, calls the COM object and hands back its result, so all
 * behaviour, checking and errors come from the COM side. The class exposes two parallel surfaces
 * that reach the same object. One takes VARIANT-typed keys and names and ISPTPView items. The
 * other, ISPTPViewsNET, adds overloads that take strings and ISPTPViewNET items.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Collections;

  /// <summary>
  /// Creating this class with new makes the runtime create the COM object registered under the Guid
  /// below. ComSourceInterfaces ties its events to the __SPTPViews source interface, so handlers
  /// are attached through __SPTPViews_Event.
  /// </summary>
  [ComImport]
  [Guid("7D5F712B-BCB5-4391-90DD-0932A5F82149")]
  [ComSourceInterfaces("WelleLia.__SPTPViews\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public class SPTPViewsClass : _SPTPViews, SPTPViews, __SPTPViews_Event, Valnovex.BELTEVIK.ISPTPViews, Valnovex.BELTEVIK.ISPTPViewsNET, System.Collections.IEnumerable {
    
    /// <summary>
    /// Both arguments are passed by reference in and out, so the COM side can replace vIndexKey or
    /// rSPTPView and the caller sees the new values after the call. rSPTPView travels as an
    /// IDispatch pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809347)]
    public virtual extern void ISPTPViews_Clone([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIndexKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rSPTPView);
    /// <summary>
    /// Returns the COM method's bool result. Flag is also passed by reference, so its value after
    /// the call may differ from the one supplied.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809348)]
    public virtual extern bool ISPTPViews_Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPView rSPTPView, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809349)]
    public virtual extern void ISPTPViews_Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    /// <summary>
    /// DispId -4 is the standard new-enum id. The custom marshaler turns the returned IEnumVARIANT
    /// into an IEnumerator, which is what lets foreach walk the views.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// ViewName is marked Optional and sent as a VARIANT. Because it is passed by reference, the
    /// COM side may write back into it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809352)]
    public virtual extern void ISPTPViews_GetViews([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object ViewName);
    /// <summary>
    /// The result is a VBA.Collection interface pointer rather than a managed list, so its contents
    /// are whatever the COM method puts there.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809353)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern VBA.Collection ISPTPViews_GetViewNames([In] int lParentID, [In, MarshalAs(UnmanagedType.Struct)] object vAppID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809354)]
    public virtual extern bool ISPTPViews_Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPView ViewObject);
    /// <summary>
    /// The setter and getter are SpecialName accessor methods of one string property, marshalled as
    /// BSTR in both directions.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPTPViews0001);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_LastErrorMessage();
    /// <summary>
    /// These unprefixed members carry no DispId and repeat the signatures of the ISPTPViews_
    /// methods above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Clone([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIndexKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rSPTPView);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPView rSPTPView, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    /// <summary>
    /// The key goes over as a VARIANT, so the COM side alone decides how it is matched against the
    /// stored views.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPTPView get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_Count();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    /// <summary>
    /// This explicit implementation is reachable only through an ISPTPViews reference. It marshals
    /// the enumerator the same way as the public GetEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPTPViews.GetEnumerator();

    extern Valnovex.BELTEVIK.ISPTPView Valnovex.BELTEVIK.ISPTPViews.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetViews([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object ViewName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern VBA.Collection GetViewNames([In] int lParentID, [In, MarshalAs(UnmanagedType.Struct)] object lAppID);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPView ViewObject);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Dispose();
    
    /// <summary>
    /// Like the other explicit members below, this is visible only after a cast to ISPTPViewsNET.
    /// There LastErrorMessage is a real property rather than a pair of get_ and set_ methods.
    /// </summary>
    extern string Valnovex.BELTEVIK.ISPTPViewsNET.LastErrorMessage {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [param: In]
      [param: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      set;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void Valnovex.BELTEVIK.ISPTPViewsNET.Clone([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIndexKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rSPTPView);
    
    /// <summary>
    /// A ref argument must be a variable of exactly ISPTPViewNET for overload resolution to choose
    /// this Add. An ISPTPView variable selects the version above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPViewNET rSPTPView, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    
    /// <summary>
    /// This is a read-only indexer on the ISPTPViewsNET surface. It returns ISPTPViewNET for a
    /// VARIANT key.
    /// </summary>
    extern Valnovex.BELTEVIK.ISPTPViewNET Valnovex.BELTEVIK.ISPTPViewsNET.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    extern int Valnovex.BELTEVIK.ISPTPViewsNET.Count {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void Valnovex.BELTEVIK.ISPTPViewsNET.Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPTPViewsNET.GetEnumerator();
    
    /// <summary>
    /// This string overload marshals the name as BSTR instead of VARIANT. Passing a string variable
    /// selects it, while an object variable selects the VARIANT version.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetViews([In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string ViewName);
    
    /// <summary>
    /// Same call as GetViewNames above, except the application id is a string sent as BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern VBA.Collection GetViewNames([In] int lParentID, [In, MarshalAs(UnmanagedType.BStr)] string lAppID);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPViewNET ViewObject);
    
    /// <summary>
    /// This explicit Dispose and the public one both forward a call to the COM object's own method.
    /// Neither one releases the runtime-callable wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void Valnovex.BELTEVIK.ISPTPViewsNET.Dispose();
  }
}
