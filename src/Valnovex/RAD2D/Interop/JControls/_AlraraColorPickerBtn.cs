/*
 * Declares the hidden IDispatch interface of a color picker button control: managed code sizes it,
 * adds named colors, reads the red, green and blue components, and removes, clears or looks up
 * custom colors. Calls go by DispId, so the numbers here must match the control, including gaps
 * such as 11 to 14 and 16 to 26, and must not be renumbered to close them.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
	[Guid("0F3D1D4E-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraColorPickerBtn
	{
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SizeToContent();

		/// <summary>
		/// Returns short, while the combo box's AddColor with the same parameters returns int,
		/// because the two are separate dispinterfaces.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetRedValue();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		int GetGreenValue();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(16)]
		int GetBlueValue();

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(27)]
		void ClearCustomColors();

		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int IsColorInPicker([ComAliasName("stdole.OLE_COLOR")] uint Color);

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
