/*
 * Declares the single event of the style combo box, raised with an int value and bound by DispId
 * 1. The parameter name plays no part in dispatch.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D67-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraStyleComboBoxEvents
    {
        [DispId(1)]
        [PreserveSig]
        void StyleChanged(int newValue);
    }
}
