/*
 * Drives the style button through its dispatch interface. The button holds a list of styles, each
 * with an int ID, a picture and a name. Macro code adds, replaces and deletes entries by short
 * list index, and maps between IDs and names with the two lookup methods. As with the other
 * controls, every member is bound only by its DispId.
 */
using System;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D57-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraStyleBtn
    {
        /// <summary>
        /// CurrentStyle is a 16-bit short here, unlike the int CurrentStyle of the style combo box.
        /// </summary>
        short CurrentStyle
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        stdole.StdPicture Bitmap
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        bool IsEnabled
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        short Size
        {
            [DispId(4)]
            get;
            [DispId(4)]
            set;
        }

        /// <summary>
        /// The picture goes in as a late-bound IDispatch object rather than a typed StdPicture, so
        /// the compiler cannot check what is passed. The short result comes straight back from the
        /// control.
        /// </summary>
        [DispId(5)]
        [PreserveSig]
        short AddStyle(int nStyleID,
                       [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap,
                       [MarshalAs(UnmanagedType.BStr)] string styleName);
        [DispId(6)]
        [PreserveSig]
        short DeleteStyle(short nIndex);

        [DispId(7)]
        [PreserveSig]
        bool ReplaceStyle(short nIndex,
                          int nStyleID,
                          [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap,
                          [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(8)]
        [PreserveSig]
        void SizeToContent();

        [DispId(9)]
        [PreserveSig]
        short GetCount();

        [DispId(10)]
        [PreserveSig]
        int GetStyleIDFromLB(short nIndex);

        [DispId(11)]
        [PreserveSig]
        bool AddNoStyle();
        /// <summary>
        /// The name comes back as a BSTR, which the marshaller turns into a managed string and
        /// frees.
        /// </summary>
        [DispId(12)]
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStyleNamebyID(int styleID);

        [DispId(13)]
        [PreserveSig]
        int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);

        bool IsMouseActive
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }

        bool ClassicIcons
        {
            [DispId(15)]
            get;
            [DispId(15)]
            set;
        }

        bool ColorIcons
        {
            [DispId(16)]
            get;
            [DispId(16)]
            set;
        }

        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }

        [DispId(-552)]
        [PreserveSig]
        void AboutBox();
    }
}
