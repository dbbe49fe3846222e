/*
 * Declares the dual COM interface of the toolkit's data transfer object. Clear and SetData take no
 * arguments, GetData fills a VARIANT passed by reference, and GetFormat answers true or false for
 * a format given as a short code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[Guid("78D985EA-0DA2-436A-9ECD-E3257BCADC9C")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[ComImport]
	public interface IIgrDataObject
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void SetData();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetData([MarshalAs(UnmanagedType.Struct)] ref object pVariant);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetFormat(short sFormat);
	}
}
