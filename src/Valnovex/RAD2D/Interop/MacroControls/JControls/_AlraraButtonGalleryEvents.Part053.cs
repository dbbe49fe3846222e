/*
 * Declares the events a button gallery control raises. A sink that implements this IDispatch
 * interface is called by DispId, so each event carries an int button index.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

[assembly: TypeLibVersion(1, 0)]

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D61-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraButtonGalleryEvents
    {
        [DispId(1)]
        [PreserveSig]
        void ButtonClicked(int nIndex);
        /// <summary>
        /// Carries both indexes, so a handler gets the previous and the new index in one call.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
        void FocusChanged(int prevIndex, int newIndex);
        [DispId(3)]
        [PreserveSig]
        void MouseEnter(int nIndex);
        [DispId(4)]
        [PreserveSig]
        void MouseLeave(int nIndex);
    }
}
