/*
 * Declares the managed view of a COM interface whose implementation lives outside this assembly. A
 * caller sets inputs through properties, such as file paths, index selections, flags and a
 * Database, then calls the Add, Populate and Create methods, which report their outcome as
 * booleans, an enum or a VARIANT. Every member is an InternalCall, so the runtime forwards each
 * call to the COM object instead of running managed code. Strings cross the boundary as BSTRs and
 * object references as COM interface pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AliasReferenceData;

namespace ReferenceDataConverter
{
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM interface identifier. The
	/// Guid, the member order and the signatures must stay exactly as the type library defines
	/// them, or calls reach the wrong vtable slot. FHidden only hides the type from type-library
	/// browsers.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("85E56694-C7FB-4345-894D-6F5858AA1058")]
	public interface M2CatConversion___v1
	{
		/// <summary>
		/// Each DispId must match the type library's dispatch id so late-bound callers reach the
		/// same member. A property's getter and setter share one id.
		/// </summary>
		[DispId(1745027087)]
		int M2ItemCodeSetIndex { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] [param: In] set; }

		[DispId(1745027086)]
		int M2DescriptionSetIndex { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] [param: In] set; }

		[DispId(1745027085)]
		string LogFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027085)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027085)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1745027084)]
		string M2File { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027084)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027084)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// No setter is declared, so only the COM object can produce this value.
		/// </summary>
		[DispId(1745027083)]
		string M3File { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(1745027082)]
		bool ValidM2Catalogue { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] get; }

		[DispId(1745027081)]
		bool ValidM2Spec { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] get; }

		[DispId(1745027080)]
		int SizeCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] get; }

		[DispId(1745027079)]
		int BoltEntries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] get; }

		/// <summary>
		/// Passed as a COM interface pointer in both directions rather than as a managed object.
		/// </summary>
		[DispId(1745027078)]
		Database M3Database { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1745027077)]
		int M2Count { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] get; }

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddM2Material([In] [MarshalAs(UnmanagedType.Interface)] M2Material m2mat);

		[DispId(1745027076)]
		M2Material[] M2Materials { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] get; }

		/// <summary>
		/// The array is passed by reference with In and Out, so the COM side may replace it.
		/// Callers should read their variable again after the call.
		/// </summary>
		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetM2Materials([In] [Out] ref M2Material[] M2Materials);

		[DispId(1745027075)]
		bool Imperial { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] [param: In] set; }

		[DispId(1745027074)]
		bool Spec { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [param: In] set; }

		/// <summary>
		/// The index is passed by reference, so the callee may write a new value back into the
		/// caller's variable.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		M2Material GetM2Material([In] [Out] ref int l);

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveAllM2Materials();

		[DispId(1610809364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFileNameForType([In] eM2FileType FileType);

		[DispId(1745027073)]
		int M2ItemCodeSetCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; }

		[DispId(1745027072)]
		int M2DescriptionSetCount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] get; }

		[DispId(1610809366)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AddBoltCodes();

		[DispId(1610809368)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AddImpliedMaterials();

		[DispId(1610809372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AddDefaultChoices();

		/// <summary>
		/// Returns an alCatManEnum instead of a bool, so callers must inspect the enum value to
		/// learn the outcome.
		/// </summary>
		[DispId(1610809373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		alCatManEnum CreateM3Catalogue();

		[DispId(1610809376)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetM2ItemCodeSet([In] int Index);

		[DispId(1610809377)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddM2ItemCodeSet([In] [MarshalAs(UnmanagedType.BStr)] string strICSet);

		[DispId(1610809378)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetM2DescriptionSet([In] int Index);

		[DispId(1610809379)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddM2DescriptionSet([In] [MarshalAs(UnmanagedType.BStr)] string strDescSet);

		[DispId(1610809407)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool AddMinimumTubeLength();

		[DispId(1610809408)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool PopulateBranchTable();

		[DispId(1610809409)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool SetCategoryBores();

		[DispId(1610809410)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool PopulateFlangeTable();

		/// <summary>
		/// UnmanagedType.Struct on an object return marshals the result as a VARIANT. It can arrive
		/// as any VARIANT-compatible type, so callers must check its runtime type before using it.
		/// </summary>
		[DispId(1610809445)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object PopulateBendTable();

		/// <summary>
		/// Both strings are in/out BSTRs passed by reference, so the COM side may rewrite either
		/// argument.
		/// </summary>
		[DispId(1610809459)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetAdditionalData([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string VarName, [In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string VarValue);

		/// <summary>
		/// n is a 16-bit short, so word positions outside the short range cannot be passed.
		/// </summary>
		[DispId(1610809480)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string fGetWord([In] [MarshalAs(UnmanagedType.BStr)] string TextLine, [In] short n);
	}
	}
