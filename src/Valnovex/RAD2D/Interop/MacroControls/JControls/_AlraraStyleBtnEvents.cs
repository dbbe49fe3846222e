/*
 * Declares the style button's events: a plain click, a click whose bool is passed by reference so
 * a handler can write back, and a change carrying an int style ID. All three are bound by DispId.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D58-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public  interface _AlraraStyleBtnEvents
    {
        [DispId(-600)]
        [PreserveSig]
        void Click();

        [DispId(2)]
        [PreserveSig]
        void CClick(ref bool bCancel);

        [DispId(1)]
        [PreserveSig]
        void StyleChanged(int styleID);
    }
}
