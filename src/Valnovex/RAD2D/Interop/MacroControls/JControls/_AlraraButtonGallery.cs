/*
 * Declares the hidden IDispatch interface of a button gallery control: an indexed list of bitmap
 * buttons with tooltips, per-index enabled, visible and selected state, and layout properties.
 * Entries are added, inserted, set, read and removed by index. Bitmaps go in as IDispatch objects
 * and come back as StdPicture interfaces. Calls go by DispId, and this control's numbers differ
 * from the gallery button's: DispId 7 is BitmapWidth here but Add on the other. Each interface
 * must therefore be used only with its own control.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D60-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraButtonGallery
	{
		/// <summary>
		/// Selection can be read per index here or through the CurSel property below.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsSelected(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		bool IsEnabled(int nIndex);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetEnable(int nIndex, bool bEnabled);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		bool IsVisible(int nIndex);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetVisible(int nIndex, bool bVisible);

		/// <summary>
		/// Add takes no index and Insert takes one, and both return an int from the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(15)]
		int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		/// <summary>
		/// SetAt writes the bitmap and tooltip at an index and returns bool, unlike Add and Insert,
		/// which return int.
		/// </summary>
		[DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetBitmap(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetToolTip(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(20)]
		int Remove(int nIndex);

		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RemoveAll();

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SizeToContent();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();

		// Properties, by the DispIds of the wrapper controls that call them.
		bool AllowMultipleSelections { [DispId(1)] get; [DispId(1)] set; }
		bool AllowNoneSelected { [DispId(2)] get; [DispId(2)] set; }
		string ToolTipText { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		bool ShowToolTip { [DispId(4)] get; [DispId(4)] set; }
		int NumButtons { [DispId(5)] get; [DispId(5)] set; }
		int NumColumns { [DispId(6)] get; [DispId(6)] set; }
		int BitmapWidth { [DispId(7)] get; [DispId(7)] set; }
		int BitmapHeight { [DispId(8)] get; [DispId(8)] set; }
		int CurSel { [DispId(9)] get; [DispId(9)] set; }
		bool IsMouseActive { [DispId(23)] get; [DispId(23)] set; }
		/// <summary>
		/// BackColor and TranColor are plain uint colors with no OLE_COLOR alias, unlike the color
		/// controls' parameters.
		/// </summary>
		uint BackColor { [DispId(24)] get; [DispId(24)] set; }
		uint TranColor { [DispId(25)] get; [DispId(25)] set; }
		bool ClassicIcons { [DispId(26)] get; [DispId(26)] set; }
		/// <summary>
		/// This is the stock appearance DispId, -520, which the button control also uses.
		/// </summary>
		AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
	}
}
