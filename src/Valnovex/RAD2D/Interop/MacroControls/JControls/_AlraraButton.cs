/*
 * Declares the hidden IDispatch interface of a button control, with two methods and properties for
 * toggle, dropdown, pressed and enabled state, colors, icon style, bitmap and appearance. Each
 * accessor pair shares its property's DispId, which is how IDispatch tells a property get from a
 * put. The values -552, -523 and -520 are the stock DispIds for about box, picture and appearance.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D4B-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraButton
	{
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SizeToContent();

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();

		// Properties, by the DispIds of the wrapper controls that call them.
		bool IsToggle { [DispId(1)] get; [DispId(1)] set; }
		bool IsDropdown { [DispId(2)] get; [DispId(2)] set; }
		bool IsDown { [DispId(3)] get; [DispId(3)] set; }
		bool IsEnabled { [DispId(4)] get; [DispId(4)] set; }
		bool ShowDropDownButton { [DispId(6)] get; [DispId(6)] set; }
		/// <summary>
		/// BackColor and TranColor are raw uint color values with no OLE_COLOR alias.
		/// </summary>
		uint BackColor { [DispId(7)] get; [DispId(7)] set; }
		uint TranColor { [DispId(8)] get; [DispId(8)] set; }
		bool IsMouseActive { [DispId(9)] get; [DispId(9)] set; }
		bool ClassicIcons { [DispId(10)] get; [DispId(10)] set; }
		/// <summary>
		/// The picture crosses as a COM interface pointer in both directions, not as IDispatch.
		/// </summary>
		StdPicture Bitmap { [DispId(-523)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(-523)] [param: MarshalAs(UnmanagedType.Interface)] set; }
		AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
	}
}
