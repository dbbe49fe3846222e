/*
 * Exposes a COM collection of item types to .NET. Every member is extern, so each call goes
 * straight to the COM object created from the class id in the Guid attribute, and no managed code
 * runs. All collection state lives in that COM object and is shared by every member. Entries are
 * loaded with GetItems or GetItemTypes, changed through Add, AddItemTypes, Update or Remove, and
 * walked with foreach through the marshalled enumerator.
 */
namespace WelleLia
{
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// ClassInterfaceType.None exposes no class interface, so COM sees the object only through the
	/// listed interfaces, and FCanCreate lets managed code construct it with new.
	/// </summary>
	[ComImport()]
	[Guid("7AC7980A-E697-46CA-AD22-5B704C45908E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SPItemTypesClass : _SPItemTypes, SPItemTypes, Valnovex.BELTEVIK.ISPItemTypes, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// The ISPItemTypes_-prefixed members sit beside unprefixed members with the same
		/// parameters; all are extern on the same COM object, so either form reaches the same
		/// collection.
		/// </summary>
		[DispId(1610809346)]
		public virtual extern void ISPItemTypes_GetItems([In, Out, MarshalAs(UnmanagedType.BStr), Optional()] ref string strItemName);
		
		/// <summary>
		/// NewObject and CommitFlag are passed in and out, so the COM side may replace either and
		/// the caller sees the new value after the call; GenerateAtts is true unless given.
		/// </summary>
		[DispId(1610809347)]
		public virtual extern bool ISPItemTypes_Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType NewObject, [In, Out] ref Valnovex.BELTEVIK.DBFlag CommitFlag, [In] bool GenerateAtts = true);
		
		/// <summary>
		/// vntIndexKey is marshalled as a VARIANT, so a boxed position or a key string can be
		/// passed; bFlag defaults to the enum's zero value.
		/// </summary>
		[DispId(1610809353)]
		public virtual extern bool ISPItemTypes_Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bFlag = default(Valnovex.BELTEVIK.DBFlag));
		
		[DispId(1610809354)]
		public virtual extern bool ISPItemTypes_Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType Item);
		
		/// <summary>
		/// Dispatch id -4 is the standard COM enumerator id; the custom marshaler turns the
		/// returned IEnumVARIANT into an IEnumerator, which is what lets foreach walk the
		/// collection.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		[DispId(1610809360)]
		public virtual extern bool AddItemTypes([In, Out, MarshalAs(UnmanagedType.Interface)] ref SPItemType NewObject);
		
		[DispId(1610809361)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItemType ItemNoLoad([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		
		public virtual extern void GetItems([In, Out, MarshalAs(UnmanagedType.BStr), Optional()] ref string strItemName);
		
		public virtual extern bool Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType NewObject, [In, Out] ref Valnovex.BELTEVIK.DBFlag CommitFlag, [In] bool GenerateAtts = true);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPItemType get_Item([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
		
		/// <summary>
		/// Count is a method here, not a property, so callers write get_Count().
		/// </summary>
		public virtual extern int get_Count();
		
		public virtual extern bool Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bFlag = default(Valnovex.BELTEVIK.DBFlag));
		
		public virtual extern bool Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType Item);
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPItemTypes.GetEnumerator();
		
		public virtual extern void GetItemTypes();
		
		public virtual extern void PersistChanges();
		
		public virtual extern void PersistChanges2();
		
		public virtual extern void Dispose();
	}
}
