/*
 * Declares a dispatch-only COM collection of Symbol2dParameter items, read through Count, a
 * VARIANT-keyed indexer and foreach, with Calculate as its one action. Every call goes through
 * IDispatch::Invoke by DispId.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	
	[ComImport()]
	[TypeLibType(((short)(4096)))]
	[InterfaceType(((short)(2)))]
	[Guid("98352CB4-44DE-11D1-A24A-080036798002")]
	public interface Symbol2dParameters : System.Collections.IEnumerable {
		
		/// <summary>
		/// Number of parameters, returned as a 4-byte integer.
		/// </summary>
		[DispId(3)]
		int Count {
			[return: MarshalAs(UnmanagedType.I4)]
			[DispId(3)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Late-bound IDispatch; cast it or use dynamic to reach its members.
		/// </summary>
		[DispId(4)]
		object Parent {
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[DispId(4)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// DispId 0 makes this the collection's default member. The index is a VARIANT that can
		/// carry a number or a string, and the native collection decides which keys it accepts.
		/// </summary>
		[DispId(0)]
		Symbol2dParameter this[
		[MarshalAs(UnmanagedType.Struct), In()] object index] {
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// Takes and returns nothing, so its only effect is on the native object.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Calculate();
		
		/// <summary>
		/// Hides IEnumerable.GetEnumerator with the DispId -4 enumerator. The custom marshaler
		/// wraps the COM IEnumVARIANT as an IEnumerator, which is what lets foreach walk the
		/// parameters.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
			"mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[DispId(-4)]
		[TypeLibFunc(((short)(64)))]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		new IEnumerator GetEnumerator();
	}
}
