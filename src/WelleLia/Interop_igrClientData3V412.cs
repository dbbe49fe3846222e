/*
 * Wraps three COM collections (reports, report items and attributes) as ComImport classes whose
 * extern members have no managed bodies, so the runtime forwards every call to the COM object
 * created from each class's Guid. A caller creates a collection with new, loads or changes entries
 * through Get, Add, Update and Remove calls, reads single entries by key, and walks all of them
 * through an enumerator converted from the component's IEnumVARIANT. Objects and keys often travel
 * by reference in both directions, so the component may hand back a changed reference that the
 * caller should read after the call returns. The classes declare no fields, so every instance's
 * state lives only in its COM object.
 */
namespace WelleLia
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.CustomMarshalers;
	using System.Runtime.CompilerServices;
	using System.Collections;

	/// <summary>
	/// FCanCreate lets managed code call new on this class, which creates the COM object registered
	/// under this Guid; ClassInterfaceType.None means no extra class interface is generated, so
	/// only the listed interfaces reach it. The ISPReports_-prefixed members have the same
	/// parameters as the unprefixed ones, but only they carry DispIds, which tag them for
	/// late-bound IDispatch calls.
	/// </summary>
	[Guid("46EFEC56-3A07-4324-8295-D5EE05C7B963"), ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ReportsClass : _Reports, Reports, Valnovex.BELTEVIK.ISPReports
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern bool ISPReports_Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReport RptObject, [In, Out] ref Valnovex.BELTEVIK.DBFlag CommittFlag);

		/// <summary>
		/// When the caller omits bCommitFlag the removal uses DB_Commit; vntIndexKey is marshalled
		/// as a VARIANT and passed by reference, so the component can rewrite it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		public virtual extern bool ISPReports_Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern bool ISPReports_Update([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPReport ReportObj);

		/// <summary>
		/// The item types filter is optional; if it is left out, nothing is marshalled for it and
		/// the component decides the default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern VBA.Collection ISPReports_GetReportNames([In, Out] ref Valnovex.BELTEVIK.ReportRequestTypes Request, [In, Optional, MarshalAs(UnmanagedType.Interface)] VBA.Collection cItemTypes);

		/// <summary>
		/// Both arguments are optional by-reference values; if Request is omitted its metadata
		/// default is the enum value 2, and ReportName goes across as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern bool ISPReports_GetReports([In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string ReportName, [Optional, In, Out, DefaultParameterValue((Valnovex.BELTEVIK.ReportRequestTypes)2)] ref Valnovex.BELTEVIK.ReportRequestTypes Request);

		/// <summary>
		/// These SpecialName accessors make up the LastErrorMessage property; the setter lets the
		/// caller overwrite the message held by the component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPReports0001);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern string get_LastErrorMessage();

		/// <summary>
		/// Unlike Remove, CommittFlag has no default, so every caller must say whether the addition
		/// is committed; RptObject is in/out and may come back replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReport RptObject, [In, Out] ref Valnovex.BELTEVIK.DBFlag CommittFlag);

		/// <summary>
		/// The key is sent as a VARIANT, so an integer position and a string key both cross as one
		/// parameter type; the component resolves which one it is.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern Valnovex.BELTEVIK.ISPReport get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		/// <summary>
		/// Same contract as ISPReports_Remove; a false result leaves the reason to be read from
		/// get_LastErrorMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);
		
		/// <summary>
		/// The custom marshaler turns the component's IEnumVARIANT into a .NET IEnumerator, so
		/// foreach can walk the reports; here it is exposed as the NewEnum property accessor rather
		/// than as GetEnumerator.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern IEnumerator get_NewEnum();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Update([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReport Report);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern VBA.Collection GetReportNames([In, Out] ref Valnovex.BELTEVIK.ReportRequestTypes Request, [In, Optional, MarshalAs(UnmanagedType.Interface)] VBA.Collection cItemTypes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetReports([In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string ReportName, [Optional, DefaultParameterValue((Valnovex.BELTEVIK.ReportRequestTypes)2), In, Out] ref Valnovex.BELTEVIK.ReportRequestTypes Request);

		/// <summary>
		/// Dispose is a forwarded COM call, not managed cleanup, so the component decides what it
		/// releases.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();
	}

	/// <summary>
	/// Implements both the ISPReportItems and ISPReportItemsNET interfaces; members for the NET
	/// interface are mostly explicit, so callers reach them only through a cast to that interface.
	/// </summary>
	[Guid("2D78D659-6E94-4F71-9DAE-2A860A14F306"), ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ReportItemsClass : _ReportItems, ReportItems, Valnovex.BELTEVIK.ISPReportItems, Valnovex.BELTEVIK.ISPReportItemsNET
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		public virtual extern bool ISPReportItems_GetReportItems([In, MarshalAs(UnmanagedType.BStr)] string ReportName);

		/// <summary>
		/// ParentID and bCommitFlag are optional by-reference values; the short ParentID limits
		/// parent identifiers to the 16-bit range.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern bool ISPReportItems_Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItem newISPReportItem, [In, Out, Optional] ref short ParentID, [In, Out, Optional] ref Valnovex.BELTEVIK.DBFlag bCommitFlag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern bool ISPReportItems_Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern bool ISPReportItems_Update([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItem RepItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPReportItems0001);

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern string get_LastErrorMessage();

		/// <summary>
		/// This overload takes ISPReportItem; the overload further down takes ISPReportItemNET, and
		/// C# picks one by the static type of the argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Update([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItem RepItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetReportItems([In, MarshalAs(UnmanagedType.BStr)] string ReportName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItem newISPReportItem, [In, Out, Optional] ref short ParentID, [In, Out, Optional] ref Valnovex.BELTEVIK.DBFlag bCommitFlag);

		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern Valnovex.BELTEVIK.ISPReportItem get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);
		
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();

		// Properties
		extern string Valnovex.BELTEVIK.ISPReportItemsNET.LastErrorMessage
		{
			// The get and set accessors each carry their own BSTR marshalling, matching the
			// get_/set_LastErrorMessage pair above.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Public rather than explicit, so this NET-typed Update can be called straight on the
		/// class beside the ISPReportItem overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Update([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItemNET RepItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool Valnovex.BELTEVIK.ISPReportItemsNET.GetReportItems([In, MarshalAs(UnmanagedType.BStr)] string ReportName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPReportItemNET newISPReportItem, [In, Out, Optional] ref short ParentID, [In, Out, Optional] ref Valnovex.BELTEVIK.DBFlag bCommitFlag);

		/// <summary>
		/// The indexer exists only through ISPReportItemsNET and returns the NET item type, while
		/// get_Item returns ISPReportItem for the same VARIANT key.
		/// </summary>
		extern Valnovex.BELTEVIK.ISPReportItemNET Valnovex.BELTEVIK.ISPReportItemsNET.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		extern int Valnovex.BELTEVIK.ISPReportItemsNET.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Keeps the DB_Commit default of the public Remove, so omitting the flag commits through
		/// this interface as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool Valnovex.BELTEVIK.ISPReportItemsNET.Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);

		/// <summary>
		/// Hidden from type-library browsers but still usable by foreach once the collection is
		/// cast to ISPReportItemsNET.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern IEnumerator Valnovex.BELTEVIK.ISPReportItemsNET.GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void Valnovex.BELTEVIK.ISPReportItemsNET.Dispose();
	}

	/// <summary>
	/// Combines a property collection (ISPProperties) with an attribute collection (ISPAttributes),
	/// so Add, Remove and the indexer each come in two forms chosen by argument type or interface.
	/// </summary>
	[Guid("0DC63F63-1BF0-4AF0-B920-64A2B4D50B97"), ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SPAttributesClass : _SPAttributes, SPAttributes, InteropISPPropertyInf.ISPProperties, Valnovex.BELTEVIK.ISPAttributes
	{
		// Methods
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern InteropISPPropertyInf.ISPProperty Add([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPProperty Prop, [In, MarshalAs(UnmanagedType.BStr), Optional] string sKey);

		/// <summary>
		/// Returns ISPProperty; the ISPAttributes indexer below gives ISPAttribute for the same
		/// VARIANT key.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern InteropISPPropertyInf.ISPProperty get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
				
		/// <summary>
		/// Count comes from the component on each call, so it reflects adds and removes made
		/// through either interface view only as far as the component shares one store.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		public virtual extern int get_Count();
		/// <summary>
		/// Passes the key by value and returns nothing, so no success flag or rewritten key comes
		/// back; the by-reference overload below can return a changed key.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Dispose();

		/// <summary>
		/// Converts the component's IEnumVARIANT into an IEnumerator for foreach over the
		/// ISPProperties view.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// The attribute is passed by reference and the component returns an attribute, which may
		/// differ from the one passed in.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern Valnovex.BELTEVIK.ISPAttribute Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPAttribute rSPAttribute);

		/// <summary>
		/// Explicit, so this indexer is reached only through an ISPAttributes reference.
		/// </summary>
		extern Valnovex.BELTEVIK.ISPAttribute Valnovex.BELTEVIK.ISPAttributes.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey]
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Explicit Count for the ISPAttributes view, forwarded like get_Count.
		/// </summary>
		extern int Valnovex.BELTEVIK.ISPAttributes.Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Only the by-reference key distinguishes this overload from Remove(object) above; a plain
		/// argument binds to that one instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey);

		/// <summary>
		/// Returns the result as an IDispatch object, so callers get a late-bound object and must
		/// cast or use dynamic to reach its members.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern object ToBeDeleted();

		/// <summary>
		/// Explicit enumerator for the ISPAttributes view, marshalled the same way as the public
		/// GetEnumerator.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern IEnumerator Valnovex.BELTEVIK.ISPAttributes.GetEnumerator();

		/// <summary>
		/// Explicit Dispose, reached only through an ISPAttributes reference and forwarded to the
		/// component like the public one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void Valnovex.BELTEVIK.ISPAttributes.Dispose();
	}
}
