/*
 * Declares the hidden IDispatch interface of a gallery button control. It offers the same indexed
 * bitmap-and-tooltip list as the button gallery, plus a dropdown button and a bitmap for when
 * nothing is selected. Its methods use DispIds 7 to 19, and its properties use 1 to 6 and 20 to 27
 * except 22. Calls are dispatched by these numbers, so they differ from the button gallery's even
 * where the names match.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[Guid("0F3D1D5A-B8E9-11D6-814A-0050DAC52F62")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface _AlraraButtonGalleryBtn
	{
		/// <summary>
		/// Bitmaps enter as IDispatch objects, and GetBitmap returns them as StdPicture interfaces.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Remove(int nIndex);

		/// <summary>
		/// SetAt returns bool, while Add, Insert and Remove return int.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetEnable(int nIndex, bool bEnabled);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsEnabled(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(13)]
		bool IsVisible(int nIndex);

		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetVisible(int nIndex, bool bVisible);

		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		bool IsSelected(int nIndex);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StdPicture GetBitmap(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(17)]
		void RemoveAll();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(18)]
		void SizeToContent();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetToolTip(int nIndex);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();

		// Properties, by the DispIds of the wrapper controls that call them.
		bool ShowToolTip { [DispId(1)] get; [DispId(1)] set; }
		/// <summary>
		/// The counts here are named NumberOfButtons and NumberOfColumns, where the button gallery
		/// names them NumButtons and NumColumns.
		/// </summary>
		int NumberOfButtons { [DispId(2)] get; [DispId(2)] set; }
		int NumberOfColumns { [DispId(3)] get; [DispId(3)] set; }
		/// <summary>
		/// CurSel uses DispId 4 here but 9 on the button gallery.
		/// </summary>
		int CurSel { [DispId(4)] get; [DispId(4)] set; }
		int BitmapWidth { [DispId(5)] get; [DispId(5)] set; }
		int BitmapHeight { [DispId(6)] get; [DispId(6)] set; }
		bool IsMouseActive { [DispId(20)] get; [DispId(20)] set; }
		/// <summary>
		/// ShowDropDownButton uses DispId 21 here but 6 on the button control.
		/// </summary>
		bool ShowDropDownButton { [DispId(21)] get; [DispId(21)] set; }
		uint BackColor { [DispId(23)] get; [DispId(23)] set; }
		uint TranColor { [DispId(24)] get; [DispId(24)] set; }
		/// <summary>
		/// Enabled takes no index, unlike SetEnable and IsEnabled, which act per index.
		/// </summary>
		bool Enabled { [DispId(25)] get; [DispId(25)] set; }
		/// <summary>
		/// NoSelectionBitmap crosses as a COM interface pointer in both directions.
		/// </summary>
		StdPicture NoSelectionBitmap { [DispId(26)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(26)] [param: MarshalAs(UnmanagedType.Interface)] set; }
		bool ClassicIcons { [DispId(27)] get; [DispId(27)] set; }
		AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
	}
}
