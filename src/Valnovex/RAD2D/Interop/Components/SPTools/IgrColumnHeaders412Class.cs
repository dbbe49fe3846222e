/*
 * Runtime callable wrapper for the column header collection coclass. Creating it with new asks COM
 * to create the class with this GUID, and the runtime forwards each extern member to the native
 * object under the same DispId as in IIgrColumnHeaders.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[Guid("B105A5CF-40C5-43F3-AC26-423D240A6C80")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class IgrColumnHeaders412Class : IIgrColumnHeaders, IgrColumnHeaders412
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(3)]
		public virtual extern IgrColumnHeader412 Add([In][Optional] short Index, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Text, [In][Optional] short Width);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Remove(short Index);

		public virtual extern short Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern IgrColumnHeader412 this[short Index]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
