/*
 * Wraps the line-style combo box ActiveX control: constructing this class makes the runtime create
 * the COM object named by its Guid, and each extern method has no managed body, so every call goes
 * straight to the control by its DispId. Styles are stored with an ID, bitmap and name and are
 * then read, replaced or removed by short index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls;

[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[Guid("0F3D1D68-B8E9-11D6-814A-0050DAC52F62")]
[ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleComboBoxEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class igrStyleComboBoxClass : _AlraraStyleComboBox, igrStyleComboBox, _AlraraStyleComboBoxEvents_Event
{
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(3)]
	public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(4)]
	public virtual extern short DeleteStyle(short nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(5)]
	public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(6)]
	public virtual extern short GetCount();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(7)]
	public virtual extern int GetStyleFromCB(short nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(8)]
	public virtual extern void ResetContent();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(9)]
	public virtual extern bool AddNoStyle();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(-552)]
	public virtual extern void AboutBox();

	public virtual extern AppearanceConstants Appearance
	{
		[DispId(-520)]
		get;
		[DispId(-520)]
		set;
}

	public virtual extern int CurrentStyle
	{
		[DispId(1)]
		get;
		[DispId(1)]
		set;
	}

	public virtual extern bool IsEnabled
	{
		[DispId(2)]
		get;
		[DispId(2)]
		set;
	}

	public virtual extern event _AlraraStyleComboBoxEvents_StyleChangedEventHandler StyleChanged;
}
