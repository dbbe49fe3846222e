/*
 * Wraps the unit-aware button ActiveX control: the runtime creates the COM object from the class
 * Guid, and the bodiless extern methods are dispatched to the control by DispId. Double values are
 * added, counted, read back and deleted by int index, and cleared with ResetContent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls;

[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[Guid("0F3D1D56-B8E9-11D6-814A-0050DAC52F62")]
[ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButtonEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class igrUnitButtonClass : _AlraraUnitButton, igrUnitButton, _AlraraUnitButtonEvents_Event
{
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(22)]
	public virtual extern void SizeToContent();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(23)]
	public virtual extern void ResetContent();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(24)]
	public virtual extern int AddValue(double dValue);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(25)]
	public virtual extern int DeleteValue(int nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(26)]
	public virtual extern int GetCount();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(27)]
	public virtual extern double GetValueFromLB(int nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(-552)]
	public virtual extern void AboutBox();
}
