/*
 * Declares the two events the colour combo box raises, each passing a colour as an unsigned 32-bit
 * value. Sinks are bound by DispId, not by method name.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D52-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraColorPickerComboBoxEvents
    {
        [DispId(1)]
        [PreserveSig]
        void ColorChanged(uint newColor);
        [DispId(2)]
        [PreserveSig]
        void ColorNotFound(uint newColor);
    }
}
