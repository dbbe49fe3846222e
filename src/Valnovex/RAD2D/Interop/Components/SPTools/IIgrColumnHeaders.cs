/*
 * Declares the dual COM interface of the list view's column header collection, through which
 * columns are added at a position with text and width, removed by index, or cleared. The GUID and
 * DispIds must match the native type library.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("74AD925D-0418-4264-82F9-C22233769C99")]
	[ComImport]
	public interface IIgrColumnHeaders
	{
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IgrColumnHeader412 Add([In][Optional] short Index, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Text, [In][Optional] short Width);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Remove(short Index);

		short Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		IgrColumnHeader412 this[short Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
