/*
 * Wraps a COM collection of items whose members are all extern, so every call is forwarded to the
 * COM object behind the Guid, and the collection state, including the last error text, lives
 * there. One object answers several interfaces. The propertied-item members take by-value
 * arguments and return ISPPropertiedItem. The Valnovex.BELTEVIK.ISPItems members take ref arguments,
 * return int results and add Copy, Update, Delete and ExpandAttributes. Members implemented
 * explicitly are visible only when the object is held through that interface.
 */
namespace WelleLia
{
	using System.Runtime.InteropServices;
	
	[ComImport()]
	[Guid("6AC531DD-A76C-41F1-AD7D-5E833F9F33BD")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SPItemsClass : _SPItems, SPItems, InteropISPPropertyInf.ISPPropertiedItems, Valnovex.BELTEVIK.ISPItems
	{
		
		/// <summary>
		/// ExistingItem and sKey are both in/out, so the COM side may hand back a different item
		/// reference or key.
		/// </summary>
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItem ISPItems_Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem ExistingItem, [In, Out, MarshalAs(UnmanagedType.BStr), Optional()] ref string sKey);
		
		[DispId(1610809354)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItems ISPItems_Copy();
		
		[DispId(1610809357)]
		public virtual extern int ISPItems_Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		
		[DispId(1610809358)]
		public virtual extern int ISPItems_Update([In, Out, MarshalAs(UnmanagedType.Struct), Optional()] ref object vntIndexKey);
		
		/// <summary>
		/// This overload passes the item and key by value and returns an ISPPropertiedItem, while
		/// the ref overload further down works with ISPItem.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InteropISPPropertyInf.ISPPropertiedItem Add([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPPropertiedItem PropItem, [In, MarshalAs(UnmanagedType.BStr), Optional()] string sKey);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InteropISPPropertyInf.ISPPropertiedItem get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
		
		public virtual extern int get_Count();
		
		/// <summary>
		/// Unlike the int-returning ref Remove below, this overload returns nothing to the caller.
		/// </summary>
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
		
		public virtual extern void Dispose();
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Setter and getter for a message string held on the COM object.
		/// </summary>
		public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItems0001);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_LastErrorMessage();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItem Add([In, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem ExistiingItem, [In, MarshalAs(UnmanagedType.BStr), Optional()] ref string sKey);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItems Copy();
		
		/// <summary>
		/// The indexer and Count exist only as explicit ISPItems members, so indexer syntax needs a
		/// cast to Valnovex.BELTEVIK.ISPItems; otherwise use get_Item and get_Count.
		/// </summary>
		extern Valnovex.BELTEVIK.ISPItem Valnovex.BELTEVIK.ISPItems.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		
		extern int Valnovex.BELTEVIK.ISPItems.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		
		public virtual extern int Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		
		/// <summary>
		/// vntIndexKey is optional and in/out, and like the other index keys it is marshalled as a
		/// VARIANT.
		/// </summary>
		public virtual extern int Update([In, Out, MarshalAs(UnmanagedType.Struct), Optional()] ref object vntIndexKey);
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPItems.GetEnumerator();
		
		/// <summary>
		/// bPermanent is passed in and out, so its value may differ after the call.
		/// </summary>
		public virtual extern int Delete([In, Out] ref bool bPermanent);
		
		public virtual extern int ExpandAttributes();
		
		/// <summary>
		/// A plain Dispose call on the class reaches the public Dispose above, and this one is
		/// reached only through an ISPItems reference.
		/// </summary>
		extern void Valnovex.BELTEVIK.ISPItems.Dispose();
		extern int InteropISPPropertyInf.ISPPropertiedItems.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
		extern InteropISPPropertyInf.ISPPropertiedItem InteropISPPropertyInf.ISPPropertiedItems.this[[In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
	}
}
