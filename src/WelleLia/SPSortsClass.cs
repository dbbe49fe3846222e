/*
 * Wraps a COM collection of sort rules. Each rule is added as an ISPSort or an ISPSortNET, removed
 * or looked up by a VARIANT index or key, counted, and walked with foreach. Add and Remove pass
 * their argument by ref with In and Out, so after the call the caller's variable holds whatever
 * the COM side wrote back, and Add returns a bool instead of the stored item. The ISPSortsNET
 * members repeat these operations for ISPSortNET elements and are reached by casting to that
 * interface.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using Valnovex.BELTEVIK;

namespace WelleLia
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("2DD589C4-4213-4F06-8322-81086C904A63")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SPSortsClass : _SPSorts, SPSorts, ISPSorts, ISPSortsNET, IEnumerable
	{
		/// <summary>
		/// Dispatch-bound twin of Add; the bool comes from the COM object, and NewObject must be a
		/// variable because it is passed by ref.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool ISPSorts_Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPSort NewObject);

		/// <summary>
		/// Because vntIndexKey is passed by ref, a literal key is first stored in a variable, as in
		/// object key = 1; ISPSorts_Remove(ref key);.
		/// </summary>
		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ISPSorts_Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

		/// <summary>
		/// DispId -4 and the custom marshaler expose the COM enumerator as an IEnumerator, so
		/// foreach works over the collection.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// For example, ISPSort s = new SPSortClass(); bool ok = sorts.Add(ref s); leaves in s
		/// whatever reference the COM method wrote back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPSort NewObject);

		/// <summary>
		/// Returns the element typed as ISPSort; the ISPSortsNET indexer does the same lookup typed
		/// as ISPSortNET.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISPSort get_Item([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_Count();

		/// <summary>
		/// Same by-ref key rule as ISPSorts_Remove: pass an object variable, and its contents may
		/// change on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		extern IEnumerator ISPSorts.GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Dispose();

		/// <summary>
		/// Both Add overloads take ref, so the declared type of the caller's variable chooses
		/// between them: a variable typed SPSortClass fits neither and must be declared ISPSort or
		/// ISPSortNET first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPSortNET NewObject);

		/// <summary>
		/// Lookup reachable only through an ISPSortsNET reference; it takes the same VARIANT key as
		/// get_Item.
		/// </summary>
		extern ISPSortNET ISPSortsNET.this[[In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern int ISPSortsNET.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISPSortsNET.Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

		/// <summary>
		/// Hidden enumerator for ISPSortsNET references, marshaled like the public one.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		extern IEnumerator ISPSortsNET.GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISPSortsNET.Dispose();
	}
}
