/*
 * Declares the event source interface that a button gallery calls on a subscriber, with a click
 * per button index, focus changes, and mouse entry and exit. It also declares one managed delegate
 * per event.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D61-B8E9-11D6-814A-0050DAC52F62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _AlraraButtonGalleryEvents
	{
		/// <summary>
		/// ButtonClicked carries the button index, unlike the gallery button's parameterless Click.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ButtonClicked(int nIndex);

		/// <summary>
		/// The event DispIds here run 1 to 4, so these events match the gallery button's events
		/// only by name, not by number.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FocusChanged(int prevIndex, int newIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void MouseEnter(int nIndex);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseLeave(int nIndex);
	}
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryEvents_ButtonClickedEventHandler(int nIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryEvents_FocusChangedEventHandler(int prevIndex, int newIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryEvents_MouseEnterEventHandler(int nIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryEvents_MouseLeaveEventHandler(int nIndex);
}
