/*
 * Gives managed code the properties and events of the reference data converter component and of
 * its material items; every member is extern, so each call goes to the COM object rather than to a
 * managed body. A handler added to one of the three events through __M2CatConversion_Event reaches
 * __M2CatConversion_EventProvider, whose explicit accessors pass it on to the provider's own add
 * and remove methods. Property calls are dispatched by DispId, so each ID has to match the
 * component's. M2Materials on the converter hands back M2Material items, and M2MaterialClass
 * exposes the same item's fields on the class side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AliasReferenceData;

namespace ReferenceDataConverter
{
	/// <summary>
	/// The converter's events as .NET events. A handler added on the converter goes to
	/// __M2CatConversion_EventProvider, which advises a sink on the component's connection point.
	/// </summary>
	[ComEventInterface(typeof(__M2CatConversion), typeof(__M2CatConversion_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __M2CatConversion_Event
	{
		event __M2CatConversion_MaterialAddedEventHandler MaterialAdded;
		event __M2CatConversion_BoltTableEntryAddedEventHandler BoltTableEntryAdded;
		event __M2CatConversion_BranchTableEntryAddedEventHandler BranchTableEntryAdded;
	}

	internal sealed partial class __M2CatConversion_EventProvider
	{
		/// <summary>
		/// These are explicit implementations, so the provider's events can be reached only through
		/// the __M2CatConversion_Event interface. Each accessor passes the handler unchanged to the
		/// matching add_ or remove_ method, which keeps adding and removing paired on the same
		/// handler object.
		/// </summary>
		event __M2CatConversion_MaterialAddedEventHandler __M2CatConversion_Event.MaterialAdded { add { add_MaterialAdded(value); } remove { remove_MaterialAdded(value); } }
		event __M2CatConversion_BoltTableEntryAddedEventHandler __M2CatConversion_Event.BoltTableEntryAdded { add { add_BoltTableEntryAdded(value); } remove { remove_BoltTableEntryAdded(value); } }
		event __M2CatConversion_BranchTableEntryAddedEventHandler __M2CatConversion_Event.BranchTableEntryAdded { add { add_BranchTableEntryAdded(value); } remove { remove_BranchTableEntryAdded(value); } }
	}

	/// <summary>
	/// The properties and events of the coclass interface M2CatConversion, which the class
	/// implements beside the methods of _M2CatConversion; same DispIds.
	/// </summary>
	public partial class M2CatConversionClass
	{
		/// <summary>
		/// Properties are extern with InternalCall, so the runtime, not a managed body, carries
		/// each get and set to the COM object. The DispIds count down by one from this line to
		/// M2DescriptionSetCount.
		/// </summary>
		[DispId(1745027087)] public virtual extern int M2ItemCodeSetIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027086)] public virtual extern int M2DescriptionSetIndex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		/// <summary>
		/// Strings cross as BSTRs in both directions, so the marshaller converts between .NET
		/// string and BSTR on every access.
		/// </summary>
		[DispId(1745027085)] public virtual extern string LogFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(1745027084)] public virtual extern string M2File { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// M3File has no setter, unlike M2File above, so it can only be read from the component.
		/// </summary>
		[DispId(1745027083)] public virtual extern string M3File { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(1745027082)] public virtual extern bool ValidM2Catalogue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(1745027081)] public virtual extern bool ValidM2Spec { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(1745027080)] public virtual extern int SizeCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(1745027079)] public virtual extern int BoltEntries { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// M3Database crosses as a plain interface pointer of the AliasReferenceData Database type,
		/// in both get and set.
		/// </summary>
		[DispId(1745027078)] public virtual extern Database M3Database { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
		[DispId(1745027077)] public virtual extern int M2Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Each read of M2Materials is a separate call to the component that returns a whole array.
		/// Code that loops over it should read it once into a local.
		/// </summary>
		[DispId(1745027076)] public virtual extern M2Material[] M2Materials { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Imperial and Spec can be set, unlike the get-only ValidM2Catalogue and ValidM2Spec
		/// above.
		/// </summary>
		[DispId(1745027075)] public virtual extern bool Imperial { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027074)] public virtual extern bool Spec { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		/// <summary>
		/// Both set counts are get-only, while the matching index properties at the top of the
		/// class can be set. No managed code here checks an index against its count.
		/// </summary>
		[DispId(1745027073)] public virtual extern int M2ItemCodeSetCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(1745027072)] public virtual extern int M2DescriptionSetCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// These extern events are the class side of the three on __M2CatConversion_Event. Their
		/// add and remove go through the runtime's COM event support rather than a managed backing
		/// field.
		/// </summary>
		public virtual extern event __M2CatConversion_MaterialAddedEventHandler MaterialAdded;
		public virtual extern event __M2CatConversion_BoltTableEntryAddedEventHandler BoltTableEntryAdded;
		public virtual extern event __M2CatConversion_BranchTableEntryAddedEventHandler BranchTableEntryAdded;
	}

	/// <summary>
	/// The properties of the coclass interface M2Material, which the class implements beside the
	/// accessors of _M2Material; same DispIds.
	/// </summary>
	public partial class M2MaterialClass
	{
		/// <summary>
		/// Every property of M2MaterialClass has both a get and a set, so any field of an item can
		/// be written back to the component. Doubles and ints cross without conversion.
		/// </summary>
		[DispId(1745027083)] public virtual extern double Bore1 { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027082)] public virtual extern double Bore2 { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027081)] public virtual extern double Bore3 { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027080)] public virtual extern double DimA { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027079)] public virtual extern double DimB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027078)] public virtual extern double DimC { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027077)] public virtual extern double DimD { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		/// <summary>
		/// SKEY is the only string on the item and crosses as a BSTR, like the converter's file
		/// names.
		/// </summary>
		[DispId(1745027076)] public virtual extern string SKEY { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(1745027075)] public virtual extern int Group { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027074)] public virtual extern int Configuration { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027073)] public virtual extern int ComponentType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		[DispId(1745027072)] public virtual extern double Weight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
	}
}
