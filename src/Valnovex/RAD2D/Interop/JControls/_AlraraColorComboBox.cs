/*
 * Declares the hidden IDispatch interface of a color combo box control, so managed code can add,
 * delete, count and read colors, read red, green and blue values, and clear the list. Because the
 * interface is InterfaceIsIDispatch, each call is dispatched by its DispId rather than by vtable
 * slot. The DispId values must therefore match the control's type library, while member order does
 * not matter.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
	[Guid("0F3D1D51-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraColorComboBox
	{
		/// <summary>
		/// Colors cross as an OLE_COLOR held in a uint, and a plain RGB value is laid out as
		/// 0x00BBGGRR, so pure red is 0x000000FF.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int DeleteColor(int nIndex);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetCount();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: ComAliasName("stdole.OLE_COLOR")]
		uint GetColorFromCB(int nIndex);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ResetContent();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		int GetRedValue();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetGreenValue();

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetBlueValue();

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
