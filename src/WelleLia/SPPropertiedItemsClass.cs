/*
 * Wraps a COM collection of property-bearing items so .NET code can add items under an optional
 * string key, look them up or remove them by a VARIANT index or key, count them and walk them with
 * foreach. Every member is an extern stub that the runtime forwards to the COM object, so what
 * happens on duplicate keys, bad keys or an empty collection is decided there, not in this class.
 * The same operations appear both as public methods and as explicit ISPPropertiedItems members,
 * and Count and the indexer are reached by casting to that interface.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using InteropISPPropertyInf;

namespace WelleLia
{
	/// <summary>
	/// ComImport with this Guid and the creatable flag means new SPPropertiedItemsClass() asks COM
	/// to create the object by that class ID; the class holds no managed fields, so all state lives
	/// in the COM object.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("C347928F-FBF7-4998-A64E-21A97C7F55E0")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SPPropertiedItemsClass : _SPPropertiedItems, SPPropertiedItems, ISPPropertiedItems, IEnumerable
	{
		/// <summary>
		/// Passes the item as a COM interface pointer and the key as a BSTR, and the key may be
		/// left out.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISPPropertiedItem Add([In] [MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

		/// <summary>
		/// The index or key crosses as a VARIANT, so an int position or a string key both marshal;
		/// which of them the collection accepts is up to the COM object.
		/// </summary>
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

		/// <summary>
		/// DispId -4 is the standard COM new-enum slot, and the custom marshaler turns the
		/// IEnumVARIANT it returns into an IEnumerator, which is what lets foreach run over this
		/// class.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// Same argument shape as Add, bound to its own dispatch ID.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISPPropertiedItem ISPPropertiedItems_Add([In] [MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

		/// <summary>
		/// Indexer getter under its accessor name; it takes the same kind of VARIANT key as Remove.
		/// </summary>
		[SpecialName]
		[DispId(1745027074)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISPPropertiedItem get_ISPPropertiedItems_Item([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void ISPPropertiedItems_Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern ISPPropertiedItem ISPPropertiedItems.Add([In] [MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

		extern ISPPropertiedItem ISPPropertiedItems.this[[In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only count, reachable here only through an ISPPropertiedItems reference.
		/// </summary>
		extern int ISPPropertiedItems.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void ISPPropertiedItems.Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

		/// <summary>
		/// Calls the COM object's own Dispose method; the runtime wrapper itself is still released
		/// separately, by the runtime or by Marshal.ReleaseComObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Dispose();

		/// <summary>
		/// Hidden enumerator for ISPPropertiedItems references, marshaled the same way as the
		/// public GetEnumerator.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		extern IEnumerator ISPPropertiedItems.GetEnumerator();
	}
}
