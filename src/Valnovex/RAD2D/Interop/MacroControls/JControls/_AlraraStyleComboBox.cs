/*
 * Drives the style combo box: the current style, enabled state and appearance, plus methods that
 * add, replace, delete, count and read styles by short index, and that clear the list. It mirrors
 * the style button's list methods but gives them different DispIds, so the two interfaces are not
 * interchangeable even where member names match.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D66-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraStyleComboBox
    {
        int CurrentStyle
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        bool IsEnabled
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }

        [DispId(3)]
        [PreserveSig]
        short AddStyle(int nStyleID,
                       [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap,
                       [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(4)]
        [PreserveSig]
        short DeleteStyle(short nIndex);

        [DispId(5)]
        [PreserveSig]
        bool ReplaceStyle(short nIndex,
                          int nStyleID,
                          [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap,
                          [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(6)]
        [PreserveSig]
        short GetCount();

        /// <summary>
        /// Takes a short index but returns an int, the same type as CurrentStyle in this interface.
        /// </summary>
        [DispId(7)]
        [PreserveSig]
        int GetStyleFromCB(short nIndex);

        [DispId(8)]
        [PreserveSig]
        void ResetContent();

        [DispId(9)]
        [PreserveSig]
        bool AddNoStyle();

        [DispId(-552)]
        [PreserveSig]
        void AboutBox();

        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
    }
}
