/*
 * Declares the event source interface that a color picker button calls on a subscriber, plus
 * managed delegates for its Click and CClick events.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
	[Guid("0F3D1D4F-B8E9-11D6-814A-0050DAC52F62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _AlraraColorPickerBtnEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-600)]
		void Click();

		/// <summary>
		/// bCancel is passed by reference, so a handler can write a value back to the control that
		/// raised CClick.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void CClick(ref bool bCancel);

		/// <summary>
		/// Both color events carry the color as an OLE_COLOR in a uint.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ColorChanged([ComAliasName("stdole.OLE_COLOR")] uint newColor);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void ColorNotFound([ComAliasName("stdole.OLE_COLOR")] uint newColor);
	}
	[ComVisible(false)]
	public delegate void _AlraraColorPickerBtnEvents_CClickEventHandler(ref bool bCancel);
	[ComVisible(false)]
	public delegate void _AlraraColorPickerBtnEvents_ClickEventHandler();
}
