/*
 * Wraps a COM collection of source-to-destination relationships that .NET code can add to, remove
 * from and enumerate with foreach, with every call forwarded to the COM object.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("C39447EC-A2E6-45CE-8F08-166EF829B4C9")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SPSourceDestRelsClass : _SPSourceDestRels, SPSourceDestRels, IEnumerable
	{
		/// <summary>
		/// Rel is passed by ref with In and Out, so it must be a variable typed SPSourceDestRel,
		/// and it may refer to a different object after the call.
		/// </summary>
		[DispId(1610809345)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref SPSourceDestRel Rel);

		/// <summary>
		/// The key crosses as a VARIANT by ref, so a literal is first stored in an object variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809346)]
		public virtual extern void Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

		/// <summary>
		/// DispId -4 and the custom marshaler expose the COM enumerator as an IEnumerator for
		/// foreach.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();
	}
}
