/*
 * Event interface through which the unit combo box calls into a sink by DispId. ValueChanged
 * carries the new double, ValueCleared carries nothing, and Command carries its string as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[ComImport]
	[Guid("0F3D1D5E-B8E9-11D6-814A-0050DAC52F62")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _AlraraUnitComboBoxEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ValueChanged(double newValue);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ValueCleared();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void Command([MarshalAs(UnmanagedType.BStr)] string newValue);
	}
}
