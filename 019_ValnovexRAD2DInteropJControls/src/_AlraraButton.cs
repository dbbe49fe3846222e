using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
	/// <summary>
	/// This is a dispatch-only interface, so calls go through IDispatch by DispId. The GUID and
	/// DispIds must match the native control exactly.
	/// </summary>
	[Guid("0F3D1D4B-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraButton
	{
		/// <summary>
		/// The DispId is what binds this call, so changing it detaches the method even if the name
		/// stays.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SizeToContent();

		/// <summary>
		/// -552 is the standard OLE DISPID_ABOUTBOX, which is why it differs from the control's own
		/// numbering.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
