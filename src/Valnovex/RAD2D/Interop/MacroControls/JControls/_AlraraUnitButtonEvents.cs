/*
 * Event interface through which the unit button calls back into a sink, with each call matched by
 * DispId. CClick takes bCancel by reference, so a value the handler assigns is passed back to the
 * control.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	[ComImport]
	[Guid("0F3D1D55-B8E9-11D6-814A-0050DAC52F62")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _AlraraUnitButtonEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ValueChanged(double newValue);

		[DispId(-600)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void Click();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void CClick(ref bool bCancel);
	}
}
