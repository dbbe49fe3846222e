/*
 * Runtime callable wrapper for the data object coclass. new creates the native object with this
 * GUID through COM, and because the class has no managed bodies, the runtime forwards each call
 * using the DispIds of IIgrDataObject.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.Components.SPTools
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C766F41B-7513-4C2A-A24A-3255EA1EC1A7")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class IgrDataObject412Class : IIgrDataObject, IgrDataObject412
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Clear();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetData();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void GetData([MarshalAs(UnmanagedType.Struct)] ref object pVariant);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool GetFormat(short sFormat);
	}
}
