/*
 * Declares the dispatch interface for the sheets selected in a sheet window, giving their count,
 * parent window and application object. Every member is bound by its DispId and implemented by the
 * COM object at run time. Items are looked up by a VARIANT index, and enumeration goes through
 * IEnumerable via DispId -4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Expando;
using System.Collections;

namespace Valnovex.RAD2D.Interop.RAD2D
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("1140E291-1BA3-11D0-97CE-080036CAF901")]
    public interface SelectedSheets : IEnumerable
	{
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM and supplies the enumerator that foreach uses through
		/// IEnumerable.
		/// </summary>
		[DispId(-4)]
		object _NewEnum
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
			set;
		}

		[DispId(1)]
		SheetWindow Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			set;
		}

		[DispId(2)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			set;
		}

		[DispId(3)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			set;
		}

		/// <summary>
		/// Both item accessors return Sheet as a typed interface pointer rather than IDispatch.
		/// get__Item is the DispId 0 default member and the indexer is DispId 4, and both take the
		/// same VARIANT index.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		Sheet get__Item([MarshalAs(UnmanagedType.Struct)] object index);

		[DispId(4)]
		Sheet this[[MarshalAs(UnmanagedType.Struct)] object index]
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
			get;
		}
	}
}
