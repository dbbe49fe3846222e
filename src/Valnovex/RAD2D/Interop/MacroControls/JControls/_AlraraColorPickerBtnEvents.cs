/*
 * Declares the colour picker button's events. They are bound by DispId, so declaring CClick before
 * ColorChanged changes nothing. CClick passes its bool by reference, so a handler can write a
 * value back to the control.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D4F-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraColorPickerBtnEvents
    {
        [DispId(-600)]
        [PreserveSig]
        void Click();

        [DispId(2)]
        [PreserveSig]
        void CClick(ref bool bCancel);

        [DispId(1)]
        [PreserveSig]
        void ColorChanged(uint newColor);

        [DispId(3)]
        [PreserveSig]
        void ColorNotFound(uint newColor);
    }
}
