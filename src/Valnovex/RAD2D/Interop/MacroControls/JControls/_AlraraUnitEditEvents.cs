/*
 * Event interface through which the unit edit calls into a sink: ValueChanged arrives as DispId 1
 * with the new double, and ValueCleared arrives as DispId 2 with no arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[ComImport]
	[Guid("0F3D1D64-B8E9-11D6-814A-0050DAC52F62")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeIdentifier]
	public interface _AlraraUnitEditEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ValueChanged(double newValue);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ValueCleared();
	}
}
