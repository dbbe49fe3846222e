/*
 * Exposes COM classes and enums to .NET code so that collections of enumerated attributes, and
 * collections of the lists that hold them, can be created and called from managed code. Every
 * method is extern and has no managed body: the runtime's COM interop forwards each call to the
 * underlying COM object and marshals the arguments as their attributes specify.
 * SPEnumAttributesClass serves one collection through both a plain interface family and a
 * NET-suffixed one. SPEnumListsInfoClass serves the list collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelleLia
{
	/// <summary>
	/// The Guid gives this enum its type-library identity. Only the integer crosses to COM, and the
	/// values run 0 through 14 in sequence, so renumbering a member changes what the COM side
	/// receives.
	/// </summary>
	[Guid("592D53D5-28B8-4391-AFA5-FAA534B8B492")]
	public enum SPEnumColTypeId
	{
		spCT_Items = 0,
		spCT_DataPileNames = 1,
		spCT_Instruments = 2,
		spCT_Documents = 3,
		spCT_Loops = 4,
		spCT_PipeLines = 5,
		spCT_ProcessPoints = 6,
		spCT_Equipment = 7,
		spCT_PIDs = 8,
		spCT_Groups = 9,
		spCT_EnumAttributeLists = 10,
		spCT_Filters = 11,
		spCT_Layouts = 12,
		spCT_Views = 13,
		spCT_EventHistories = 14
	}

	/// <summary>
	/// ComImport together with FCanCreate lets `new SPEnumAttributesClass()` create the COM object
	/// registered under this Guid. ClassInterfaceType.None generates no class interface, so callers
	/// reach the object through the listed interfaces or through these extern members.
	/// </summary>
	[Guid("8A7FC77A-A194-40C9-AF43-9126DDDFBF82")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class SPEnumAttributesClass : _SPEnumAttributes, SPEnumAttributes, Valnovex.BELTEVIK.ISPEnumeratedAttributes, Valnovex.BELTEVIK.ISPEnumeratedAttributesNET
	{
		/// <summary>
		/// The fixed DispId keeps late-bound callers pointed at this member. Because both
		/// parameters are [In][Out] ref, the COM side may overwrite ExistingItem and sKey, and the
		/// caller then sees the new values.
		/// </summary>
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttribute ISPEnumeratedAttributes_AddItem([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.ISPEnumeratedAttribute ExistingItem, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] ref string sKey);
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadWriteEnumeratedAttributes([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
		/// <summary>
		/// ListName is marshalled as a VARIANT (UnmanagedType.Struct). The overload at 67 takes it
		/// as a BSTR string and returns the NET item type, so C# chooses between the two by the
		/// static type of the ListName argument. HasChanged is the only parameter passed by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttribute Add([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Name, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Description, [In] [Out] ref int Index, [MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object ListName, [In] [Out] ref int Constraint, [In] [Out] ref bool Disabled, [In] [Out] ref int SortValue, [In] bool HasChanged, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] ref string sKey);
		/// <summary>
		/// This is the indexer getter, marked SpecialName. The key is marshalled as a VARIANT, so
		/// either a numeric position or a string key can be passed, and the COM side decides how to
		/// interpret it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttribute get_Item([MarshalAs(UnmanagedType.Struct)] [In] object vntIndexKey);
		/// <summary>
		/// The count comes from the COM object on every call and is not cached on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);
		/// <summary>
		/// The custom marshaler wraps the COM IEnumVARIANT in a managed IEnumerator, which lets
		/// foreach walk the collection. FHidden only hides this member from type-library browsers.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttribute AddItem([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.ISPEnumeratedAttribute objItem, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] ref string sKey);
		/// <summary>
		/// strEnumText is passed by ref as a BSTR, so the COM side may rewrite the caller's string
		/// as well as return the index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetItemIndex([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string strEnumText);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttributeNET Add([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Name, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string Description, [In] [Out] ref int Index, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string ListName, [In] [Out] ref int Constraint, [In] [Out] ref bool Disabled, [In] [Out] ref int SortValue, [In] bool HasChanged, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] ref string sKey);
		/// <summary>
		/// These members are explicit interface implementations, so they can be reached only
		/// through a reference typed as ISPEnumeratedAttributesNET, not through the class itself.
		/// </summary>
		extern Valnovex.BELTEVIK.ISPEnumeratedAttribute Valnovex.BELTEVIK.ISPEnumeratedAttributes.this[[MarshalAs(UnmanagedType.Struct)] [In] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		extern int Valnovex.BELTEVIK.ISPEnumeratedAttributes.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Valnovex.BELTEVIK.ISPEnumeratedAttributeNET Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.this[[MarshalAs(UnmanagedType.Struct)] [In] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		extern int Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.Remove([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern System.Collections.IEnumerator Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumeratedAttributeNET AddItem([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.ISPEnumeratedAttributeNET objItem, [MarshalAs(UnmanagedType.BStr)] [In] [Out] [Optional] ref string sKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.GetItemIndex([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string strEnumText);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void Valnovex.BELTEVIK.ISPEnumeratedAttributesNET.Dispose();
	}

	/// <summary>
	/// The Guid ties this error-code enum to the type library. Its single value is the integer that
	/// crosses to COM.
	/// </summary>
	[Guid("BFD6CA44-7469-4E08-86AF-AEA85A2A6802")]
	public enum SPEnumErrorCode
	{
		spEC_NotImplemented = 100
	}

	/// <summary>
	/// Creating this class with `new` makes the COM object registered under this Guid, and
	/// ClassInterfaceType.None exposes it only through the listed interfaces.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("8A31BB79-D2BA-4256-B738-3130C01A2AE7")]
	[ComImport]
	public class SPEnumListsInfoClass : _SPEnumListsInfo, SPEnumListsInfo, Valnovex.BELTEVIK.ISPEnumAttListsInfo
	{
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ISPEnumAttListsInfo_GetLists();
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ReadWriteEnumAttListsInfo([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetLists();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PersistChanges();
		/// <summary>
		/// Add returns a bool from COM instead of the new item. Both iEnumList and sKey are
		/// [In][Out] ref, so the COM side may replace either one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([MarshalAs(UnmanagedType.Interface)] [In] [Out] ref Valnovex.BELTEVIK.ISPEnumAttList iEnumList, [MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string sKey);
		/// <summary>
		/// Unlike the getter at 47, this indexer passes its VARIANT key by ref, so the COM side may
		/// write a value back into the caller's key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ISPEnumAttList get_Item([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();
		/// <summary>
		/// As in the attribute collection above, the custom marshaler turns the COM enumerator into
		/// an IEnumerator so that foreach can walk the lists.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
