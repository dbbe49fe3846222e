/*
 * Declares the COM interop view of a material object: M2MaterialClass, whose Guid is its CLSID,
 * and M2Material, the coclass interface whose CoClass attribute makes new M2Material() create an
 * M2MaterialClass. No member has a managed body; each is extern with InternalCall, so the runtime
 * forwards every call to the COM object. Strings cross as BSTRs. Scalar dimensions and codes are
 * properties, while item code, description, component attribute and material attribute are read
 * and written per Index through get and set method pairs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AliasReferenceData;

namespace ReferenceDataConverter
{
	[ComImport]
	[Guid("51F9960C-EA30-4965-A9A3-082C8D306766")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class M2MaterialClass : _M2Material, M2Material
	{
		/// <summary>
		/// Each method here has the same DispId as the like-named method of M2Material, so a call
		/// through either type reaches the same COM member.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetItemCode([In] int Index);

		/// <summary>
		/// Each setter sits at the DispId one above its getter; [In] marshals the index and the
		/// string to the object only.
		/// </summary>
		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetItemCode([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strItemCode);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetDescription([In] int Index);

		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetDescription([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strDescription);

		/// <summary>
		/// The component and material attribute pairs follow the same get and set pattern as item
		/// code and description.
		/// </summary>
		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetComponentAttribute([In] int Index);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetComponentAttribute([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strAtt);

		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetMaterialAttribute([In] int Index);

		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual void SetMaterialAttribute([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strAtt);

	}

	/// <summary>
	/// FHidden hides this interface in type-library browsers, but new on it still creates
	/// M2MaterialClass through the CoClass attribute.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("C38756B5-26FB-4592-8EEB-5F34AC10A30B")]
	[CoClass(typeof(M2MaterialClass))]
	public interface M2Material
	{
		/// <summary>
		/// Both accessors repeat the property's DispId, so get and set dispatch to one member; the
		/// class above declares none of these properties.
		/// </summary>
		[DispId(1745027083)]
		double Bore1 { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [param: In] set; }

		[DispId(1745027082)]
		double Bore2 { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [param: In] set; }

		[DispId(1745027081)]
		double Bore3 { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [param: In] set; }

		/// <summary>
		/// DimA to DimD, like the three bores, are doubles passed by value.
		/// </summary>
		[DispId(1745027080)]
		double DimA { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [param: In] set; }

		[DispId(1745027079)]
		double DimB { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] [param: In] set; }

		[DispId(1745027078)]
		double DimC { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [param: In] set; }

		[DispId(1745027077)]
		double DimD { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] [param: In] set; }

		/// <summary>
		/// SKEY is the only string property and is marshalled as a BSTR in both directions.
		/// </summary>
		[DispId(1745027076)]
		string SKEY { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] [DispId(1745027076)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Group, Configuration and ComponentType are 32-bit integers passed by value.
		/// </summary>
		[DispId(1745027075)]
		int Group { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] [param: In] set; }

		[DispId(1745027074)]
		int Configuration { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [param: In] set; }

		[DispId(1745027073)]
		int ComponentType { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [param: In] set; }

		[DispId(1745027072)]
		double Weight { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [param: In] set; }

		/// <summary>
		/// The indexed methods below match the extern methods of M2MaterialClass one for one,
		/// DispIds included.
		/// </summary>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetItemCode([In] int Index);

		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetItemCode([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strItemCode);

		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDescription([In] int Index);

		[DispId(1610809359)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetDescription([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strDescription);

		[DispId(1610809360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetComponentAttribute([In] int Index);

		[DispId(1610809361)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentAttribute([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strAtt);

		/// <summary>
		/// The returned BSTR becomes a managed string.
		/// </summary>
		[DispId(1610809362)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMaterialAttribute([In] int Index);

		/// <summary>
		/// The last setter takes the material attribute for the given Index.
		/// </summary>
		[DispId(1610809363)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetMaterialAttribute([In] int Index, [In] [MarshalAs(UnmanagedType.BStr)] string strAtt);
	}
}
