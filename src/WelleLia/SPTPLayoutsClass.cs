/*
 * Wraps a COM collection of layouts so managed code can call it directly: every member is an
 * extern InternalCall with no managed body, and the runtime forwards each call to the native
 * object. Most operations appear up to three times: as public members, as ISPTPLayouts_ prefixed
 * members and as explicit ISPTPLayoutsNET members. Whichever interface a caller holds, the call
 * reaches the same native code. Results come back through return values, through ref parameters
 * marked In and Out, and through the LastErrorMessage property.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using Valnovex.BELTEVIK;

namespace WelleLia
{
	/// <summary>
	/// With ComImport and this Guid, constructing the class with new asks COM to create the native
	/// object. ClassInterfaceType.None adds no generated class interface, so only the listed
	/// interfaces are exposed.
	/// </summary>
	[ComImport, Guid("F3BDCC62-9549-4D4D-AF3C-623A72A29074"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WelleLia.__SPTPLayouts\x0\x0")]
	public class SPTPLayoutsClass : _SPTPLayouts, SPTPLayouts, __SPTPLayouts_Event, ISPTPLayouts, ISPTPLayoutsNET, IEnumerable
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030004)]
		public virtual extern bool ISPTPLayouts_Add([MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayout rSPTPLayout, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		/// <summary>
		/// Both arguments are passed by reference in and out, so the native side may overwrite the
		/// caller's key and view name before returning.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030006)]
		public virtual extern void ISPTPLayouts_Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		/// <summary>
		/// The custom marshaler turns the native enumerator into an IEnumerator, which is what lets
		/// foreach walk this collection through IEnumerable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// ViewName is required, while LayoutName and Usage are optional; all three are passed by
		/// reference and may hold different values after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030009)]
		public virtual extern void ISPTPLayouts_GetLayouts([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string LayoutName, [In, Out, Optional] ref int Usage);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x6003000A)]
		public virtual extern bool ISPTPLayouts_Update([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayout Layout);
		/// <summary>
		/// LastErrorMessage crosses the boundary as a BSTR. Unlike the ref parameters elsewhere,
		/// the setter's value travels only inward.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_LastErrorMessage([MarshalAs(UnmanagedType.BStr), In] string __MIDL__ISPTPLayouts0001);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_LastErrorMessage();
		/// <summary>
		/// The result is written back into rSPTPLayout as an IDispatch object, so callers cast it
		/// to whichever layout interface they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Struct), In, Out] ref object vIndex, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rSPTPLayout);
		/// <summary>
		/// This overload takes ISPTPLayout. The Add further down takes ISPTPLayoutNET, and overload
		/// resolution chooses between them by the declared type of the variable passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayout rSPTPLayout, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		/// <summary>
		/// The key is marshaled as a VARIANT, so any value the native collection accepts as an
		/// index or key can be passed unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]public virtual extern ISPTPLayout get_Item([MarshalAs(UnmanagedType.Struct), In] object vntIndexKey);
		/// <summary>
		/// Count is fetched from the native object on every call; nothing is cached on the managed
		/// side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		/// <summary>
		/// This explicit implementation is reachable only through an ISPTPLayouts reference and
		/// uses the same enumerator marshaler as the public GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		extern IEnumerator ISPTPLayouts.GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetLayouts([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string LayoutName, [In, Out, Optional] ref int Usage);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Update([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayout Layout);
		/// <summary>
		/// The getter returns the data store reference. The setter takes it by reference, so the
		/// native side may replace the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISPDataPile get_ISPDataPile();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_ISPDataPile([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPDataPile __MIDL__ISPTPLayouts0007);
		/// <summary>
		/// Dispose is an ordinary native call. The runtime wrapper's own reference is released
		/// separately, by the runtime or by Marshal.ReleaseComObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();
		extern string ISPTPLayoutsNET.LastErrorMessage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// This indexer takes the same VARIANT key as get_Item but returns ISPTPLayoutNET instead
		/// of ISPTPLayout.
		/// </summary>
		extern ISPTPLayoutNET ISPTPLayoutsNET.this[[MarshalAs(UnmanagedType.Struct), In] object vntIndexKey]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern int ISPTPLayoutsNET.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISPTPLayoutsNET.Clone([MarshalAs(UnmanagedType.Struct), In, Out] ref object vIndex, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object rSPTPLayout);
		/// <summary>
		/// This public ISPTPLayoutNET overload sits beside the ISPTPLayout one, so it can be called
		/// on the class directly as well as through ISPTPLayoutsNET.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayoutNET rSPTPLayout, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISPTPLayoutsNET.Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		extern IEnumerator ISPTPLayoutsNET.GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISPTPLayoutsNET.GetLayouts([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string LayoutName, [In, Out, Optional] ref int Usage);
		/// <summary>
		/// This Update overload pairs with the Add above and takes an ISPTPLayoutNET layout, again
		/// passed by reference in and out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Update([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.Interface), In, Out] ref ISPTPLayoutNET Layout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ISPDataPile ISPTPLayoutsNET.get_ISPDataPile();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		extern void ISPTPLayoutsNET.set_ISPDataPile([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPDataPile __MIDL__ISPTPLayoutsNET0007);
		/// <summary>
		/// Like the other explicit ISPTPLayoutsNET members, this Dispose is reachable only through
		/// an ISPTPLayoutsNET reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISPTPLayoutsNET.Dispose();
	}
}
