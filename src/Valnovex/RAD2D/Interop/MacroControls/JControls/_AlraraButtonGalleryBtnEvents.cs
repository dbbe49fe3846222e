/*
 * Declares the event source interface that a gallery button calls on a subscriber, covering
 * selection and focus changes, mouse entry and exit per index, and the stock click. It also
 * declares one managed delegate per event, with parameters that match that event.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D5B-B8E9-11D6-814A-0050DAC52F62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface _AlraraButtonGalleryBtnEvents
	{
		/// <summary>
		/// The change events pass the previous and new index together, so a handler needs no stored
		/// state to know where selection or focus came from.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ButtonChanged(int prevIndex, int newIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(23)]
		void FocusChanged(int prevIndex, int newIndex);

		/// <summary>
		/// The event DispIds, 22 to 25, are numbered separately from those of the control
		/// interface.
		/// </summary>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseEnter(int nIndex);

		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MouseLeave(int nIndex);

		[DispId(-600)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void Click();
	}
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler(int prevIndex, int newIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryBtnEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler(int prevIndex, int newIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler(int nIndex);
	[ComVisible(false)]
	public delegate void _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler(int nIndex);
}
