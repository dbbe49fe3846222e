/*
 * Declares dispatch-only COM interfaces for a symbol definition's parameters: one parameter whose
 * members are all getters, and a collection that counts, adds, removes and enumerates them. A
 * parameter reports its name, default and formatted values, unit kind and a SymbolParameterType,
 * and the collection's Parent leads back to SymbolProperties. Because the collection extends
 * IEnumerable through a custom-marshaled DISPID_NEWENUM member, C# foreach can walk it directly.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
	
	/// <summary>
	/// DefaultMember and DispId 0 both point at Name, so the parameter's default value, for late
	/// binding and for reflection lookups, is its name.
	/// </summary>
	[ComImport()]
	[TypeLibType(((short)(4096)))]
	[Guid("089C4CCD-87C8-11D1-A697-00A0C98D60B2")]
	[DefaultMember("Name")]
	[InterfaceType(((short)(2)))]
	public interface SymbolDefinitionParameter {
		
		[DispId(1)]
		object Parent {
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(1)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(0)]
		string Name {
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(0)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(3)]
		double DefaultValue {
			[return: MarshalAs(UnmanagedType.R8)]
			[DispId(3)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(4)]
		string FormattedValue {
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(4)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(5)]
		object Parameter {
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(5)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(6)]
		UnitTypeConstants UnitsType {
			[DispId(6)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(7)]
		SymbolParameterType Type {
			[DispId(7)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
	}
	
	[ComImport()]
	[TypeLibType(((short)(4096)))]
	[Guid("089C4CCA-87C8-11D1-A697-00A0C98D60B2")]
	[InterfaceType(((short)(2)))]
	public interface SymbolDefinitionParameters : System.Collections.IEnumerable {
		
		[DispId(3)]
		int Count {
			[return: MarshalAs(UnmanagedType.I4)]
			[DispId(3)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		[DispId(4)]
		SymbolProperties Parent {
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// This indexer is the collection's DispId 0 default member and takes a VARIANT index,
		/// while Remove takes a plain int.
		/// </summary>
		[DispId(0)]
		SymbolDefinitionParameter this[
		[MarshalAs(UnmanagedType.Struct), In()] object index] {
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// pParam is passed as an IDispatch pointer, so the object must be reachable through
		/// IDispatch; the name and int index are given separately from it.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Add(
			[MarshalAs(UnmanagedType.BStr), In()] string Name, 
			[MarshalAs(UnmanagedType.I4), In()] int index, 
			[MarshalAs(UnmanagedType.IDispatch), In()] object pParam);
		
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Remove([MarshalAs(UnmanagedType.I4), In()] int index);
		
		/// <summary>
		/// The custom marshaler turns the server's DISPID_NEWENUM enumerator into a .NET
		/// IEnumerator, which is what lets foreach run; new hides the inherited
		/// IEnumerable.GetEnumerator with this COM-bound one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
			"mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(((short)(64)))]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
	}
}
