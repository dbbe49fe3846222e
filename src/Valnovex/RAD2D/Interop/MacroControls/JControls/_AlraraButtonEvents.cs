/*
 * Declares the event source interface that a button calls on a subscriber, with a dropdown press
 * and the stock click event at DispId -600. It also declares one parameterless managed delegate
 * per event.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D4C-B8E9-11D6-814A-0050DAC52F62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _AlraraButtonEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DropdownPressed();

		[DispId(-600)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();
	}
	[ComVisible(false)]
	public delegate void _AlraraButtonEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void _AlraraButtonEvents_DropdownPressedEventHandler();
}
