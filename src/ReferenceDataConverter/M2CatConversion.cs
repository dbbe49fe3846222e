/*
 * Declares a managed binding to a COM component that is built around M2 materials, item-code and
 * description sets, and table-filling steps that lead up to CreateM3Catalogue.
 * M2CatConversionClass is the creatable COM class and M2CatConversion is its dispatch interface.
 * Because the interface carries CoClass, writing new M2CatConversion() creates an instance of
 * M2CatConversionClass. The class's members are extern with InternalCall, so the runtime routes
 * each call to the COM object registered under the class Guid instead of running managed code.
 * Class and interface give each shared method the same DispId, and events arrive through the
 * __M2CatConversion source interface that the sink helper implements.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReferenceDataConverter
{
	[ComImport, 
	 ClassInterface(ClassInterfaceType.None), 
	 TypeLibType(TypeLibTypeFlags.FCanCreate), 
	 Guid("955AC3B5-D732-4EB6-B456-68A271EF04DD"), 
	 ComSourceInterfaces("ReferenceDataConverter.__M2CatConversion\0\0")]
	public partial class M2CatConversionClass : _M2CatConversion, M2CatConversion, __M2CatConversion_Event 
	{
		/// <summary>
		/// AddM2Material passes one M2Material interface pointer to the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		public virtual extern void AddM2Material([In, MarshalAs(UnmanagedType.Interface)] M2Material m2mat) ;

		/// <summary>
		/// The array is passed by ref with In and Out, so the COM side may hand back a different
		/// array, and the caller's variable holds that array after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		public virtual extern void SetM2Materials([In, Out] ref M2Material[] M2Materials) ;

		/// <summary>
		/// l is passed by reference with In and Out, so the callee can write back to it; read it
		/// again after the call instead of assuming it kept the value passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern M2Material GetM2Material([In, Out] ref int l) ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public virtual extern void RemoveAllM2Materials() ;

		/// <summary>
		/// The returned BSTR is marshalled to a managed string; which name comes back for each
		/// eM2FileType is decided entirely on the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetFileNameForType([In] eM2FileType FileType) ;

		/// <summary>
		/// AddBoltCodes and the other bool-returning steps that follow get their result from the
		/// COM object, so callers should check it rather than assume the step ran.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		public virtual extern bool AddBoltCodes() ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809368)]
		public virtual extern bool AddImpliedMaterials() ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		public virtual extern bool AddDefaultChoices() ;

		/// <summary>
		/// The alCatManEnum value is produced by the COM object; its members are not shown here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809373)]
		public virtual extern alCatManEnum CreateM3Catalogue() ;

		/// <summary>
		/// Item-code sets are read back by Index; the interface's M2ItemCodeSetCount reports how
		/// many there are.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetM2ItemCodeSet([In] int Index) ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809377)]
		public virtual extern void AddM2ItemCodeSet([In, MarshalAs(UnmanagedType.BStr)] string strICSet) ;

		/// <summary>
		/// Description sets follow the same pattern as item-code sets, with M2DescriptionSetCount
		/// on the interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809378)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetM2DescriptionSet([In] int Index) ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		public virtual extern void AddM2DescriptionSet([In, MarshalAs(UnmanagedType.BStr)] string strDescSet) ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809407)]
		public virtual extern bool AddMinimumTubeLength() ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809408)]
		public virtual extern bool PopulateBranchTable() ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809409)]
		public virtual extern bool SetCategoryBores() ;

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809410)]
		public virtual extern bool PopulateFlangeTable() ;

		/// <summary>
		/// UnmanagedType.Struct on an object return means a VARIANT, so the managed result can be
		/// any variant type and callers must test its runtime type before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809445)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object PopulateBendTable() ;

		/// <summary>
		/// Both strings are passed by ref as BSTRs with In and Out, so the COM object may rewrite
		/// either name or value, and the caller's variables change to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809459)]
		public virtual extern void SetAdditionalData([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarValue) ;

		/// <summary>
		/// fGetWord takes a text line and a short n and returns a BSTR from the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809480)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string fGetWord([In, MarshalAs(UnmanagedType.BStr)] string TextLine, [In] short n) ;
	}

	/// <summary>
	/// FDispatchable exposes this interface through IDispatch, and the DispIds below are the keys
	/// for late-bound calls.
	/// </summary>
	[
		ComImport, 
		Guid("80651C0D-772B-4D93-B919-DEB7DEB2EF5F"), 
		CoClass(typeof(M2CatConversionClass)),
		TypeLibType(TypeLibTypeFlags.FDispatchable)
	]
	public interface M2CatConversion
	{
		/// <summary>
		/// A read-write property uses one DispId for both accessors; COM tells get and put apart by
		/// the kind of invoke, not by a separate id.
		/// </summary>
		[DispId(1745027087)]
		int M2ItemCodeSetIndex
		{
			
			[DispId(1745027087)]
			get ;
			
			[DispId(1745027087)]
			[param: In]
			set ;
		}

		[DispId(1745027086)]
		int M2DescriptionSetIndex
		{
			
			[DispId(1745027086)]
			get ;
			
			[DispId(1745027086)]
			[param: In]
			set ;
		}

		[DispId(1745027085)]
		string LogFile
		{
			
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get ;
			
			[DispId(1745027085)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set ;
		}

		[DispId(1745027084)]
		string M2File
		{
			
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get ;
			
			[DispId(1745027084)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set ;
		}

		/// <summary>
		/// M3File and the properties that follow without a setter are read-only through this
		/// interface; their values can only change inside the COM object.
		/// </summary>
		[DispId(1745027083)]
		string M3File
		{
			
			[DispId(1745027083)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get ;
		}

		[DispId(1745027082)]
		bool ValidM2Catalogue
		{
			
			[DispId(1745027082)]
			get ;
		}

		[DispId(1745027081)]
		bool ValidM2Spec
		{
			
			[DispId(1745027081)]
			get ;
		}

		[DispId(1745027080)]
		int SizeCount
		{
			
			[DispId(1745027080)]
			get ;
		}

		[DispId(1745027079)]
		int BoltEntries
		{
			
			[DispId(1745027079)]
			get ;
		}

		/// <summary>
		/// M3Database carries an AliasReferenceData.Database interface pointer in both directions.
		/// </summary>
		[DispId(1745027078)]
		AliasReferenceData.Database M3Database
		{
			
			[DispId(1745027078)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get ;
			
			[DispId(1745027078)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set ;
		}

		[DispId(1745027077)]
		int M2Count
		{
			
			[DispId(1745027077)]
			get ;
		}

		[DispId(1610809360)]
		void AddM2Material([In, MarshalAs(UnmanagedType.Interface)] M2Material m2mat) ;

		/// <summary>
		/// M2Materials has no setter, so the material list is changed through AddM2Material,
		/// SetM2Materials or RemoveAllM2Materials.
		/// </summary>
		[DispId(1745027076)]
		M2Material[] M2Materials
		{
			
			[DispId(1745027076)]
			get ;
		}

		[DispId(1610809361)]
		void SetM2Materials([In, Out] ref M2Material[] M2Materials) ;

		[DispId(1745027075)]
		bool Imperial
		{
			
			[DispId(1745027075)]
			get ;
			
			[DispId(1745027075)]
			[param: In]
			set ;
		}

		[DispId(1745027074)]
		bool Spec
		{
			
			[DispId(1745027074)]
			get ;
			
			[DispId(1745027074)]
			[param: In]
			set ;
		}

		[DispId(1610809362)]
		[return: MarshalAs(UnmanagedType.Interface)]
		M2Material GetM2Material([In, Out] ref int l) ;

		[DispId(1610809363)]
		void RemoveAllM2Materials() ;

		[DispId(1610809364)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFileNameForType([In] eM2FileType FileType) ;

		/// <summary>
		/// These counts pair with GetM2ItemCodeSet and GetM2DescriptionSet, which take an Index.
		/// </summary>
		[DispId(1745027073)]
		int M2ItemCodeSetCount
		{
			
			[DispId(1745027073)]
			get ;
		}

		[DispId(1745027072)]
		int M2DescriptionSetCount
		{
			
			[DispId(1745027072)]
			get ;
		}

		[DispId(1610809366)]
		bool AddBoltCodes() ;

		[DispId(1610809368)]
		bool AddImpliedMaterials() ;

		[DispId(1610809372)]
		bool AddDefaultChoices() ;

		[DispId(1610809373)]
		alCatManEnum CreateM3Catalogue() ;

		[DispId(1610809376)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetM2ItemCodeSet([In] int Index) ;

		[DispId(1610809377)]
		void AddM2ItemCodeSet([In, MarshalAs(UnmanagedType.BStr)] string strICSet) ;

		[DispId(1610809378)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetM2DescriptionSet([In] int Index) ;

		[DispId(1610809379)]
		void AddM2DescriptionSet([In, MarshalAs(UnmanagedType.BStr)] string strDescSet) ;

		[DispId(1610809407)]
		bool AddMinimumTubeLength() ;

		[DispId(1610809408)]
		bool PopulateBranchTable() ;

		[DispId(1610809409)]
		bool SetCategoryBores() ;

		[DispId(1610809410)]
		bool PopulateFlangeTable() ;

		[DispId(1610809445)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object PopulateBendTable() ;

		[DispId(1610809459)]
		void SetAdditionalData([In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string VarValue) ;

		[DispId(1610809480)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string fGetWord([In, MarshalAs(UnmanagedType.BStr)] string TextLine, [In] short n) ;
	}
}
