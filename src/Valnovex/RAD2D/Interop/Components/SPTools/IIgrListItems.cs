/*
 * Declares the dual COM interface of the list view's item collection, which can be walked with
 * foreach through the new-enum member and supports adding, removing and clearing items.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("98A2D15B-9FF6-490F-B059-06CF27FD6272")]
	[ComImport]
	public interface IIgrListItems : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// Index and the Remove argument travel as VARIANTs, so any value a VARIANT can hold is
		/// passed through. ApplObject is marshaled as IDispatch, so it must be a COM-visible object
		/// or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		IgrListItem412 Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Key, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Text, [In][Optional][MarshalAs(UnmanagedType.IDispatch)] object ApplObject);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Clear();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove([In][MarshalAs(UnmanagedType.Struct)] object Index);

		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		IgrListItem412 this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
