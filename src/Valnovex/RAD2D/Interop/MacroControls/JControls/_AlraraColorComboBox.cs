/*
 * Declares the dispatch interface macro code uses to drive the colour combo box: properties for
 * enabled state, font, current colour and options, and methods that add, delete, count and read
 * list entries. The interface is IDispatch-only, so every call goes through Invoke by its DispId.
 * The DispId values, not the declaration order, must match the control, and a getter and setter
 * share one DispId.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    /// <summary>
    /// TypeIdentifier lets this locally declared type be treated as equivalent to any other type
    /// with the same Guid, so no separate interop assembly has to ship with the code.
    /// </summary>
    [ComImport, Guid("0F3D1D51-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraColorComboBox
    {
        bool IsEnabled
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }

        bool NoneAllowed
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }

        stdole.StdFont Font
        {
            // -512 is the standard OLE DispId for a control's font property, which is why it sits
            // outside this interface's own 1-14 numbering.
            [DispId(-512)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(-512)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        uint CurrentColor
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        /// <summary>
        /// Returns an int that comes straight from the control, unlike the colour picker button's
        /// AddColor, which returns nothing.
        /// </summary>
        [DispId(4)]
        [PreserveSig]
        int AddColor(uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        [DispId(5)]
        [PreserveSig]
        int DeleteColor(int nIndex);

        [DispId(6)]
        [PreserveSig]
        int GetCount();

        [DispId(7)]
        [PreserveSig]
        uint GetColorFromCB(int nIndex);

        [DispId(8)]
        [PreserveSig]
        void ResetContent();

        [DispId(9)]
        [PreserveSig]
        int GetRedValue();

        [DispId(10)]
        [PreserveSig]
        int GetGreenValue();

        [DispId(11)]
        [PreserveSig]
        int GetBlueValue();

        bool AutomaticAdd
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }
        string AppProgID
        {
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(13)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        short Type
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }
        /// <summary>
        /// -552 is the standard OLE DispId for showing a control's about box.
        /// </summary>
        [DispId(-552)]
        [PreserveSig]
        void AboutBox();
    }
}
