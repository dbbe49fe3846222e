/*
 * Drives the colour picker button through its dispatch interface: the current colour (as both a
 * uint and a string), the picture and mask it draws, palette layout settings, custom-colour
 * management, and stock appearance and about-box members. Every member is reached through
 * IDispatch::Invoke by the DispId on its accessor or method, so a getter and setter share one
 * DispId and renumbering any of them breaks the binding to the control. Stock members use
 * negative, standard OLE DispIds rather than the control's own 1-30 sequence.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    [ComImport, Guid("0F3D1D4E-B8E9-11D6-814A-0050DAC52F62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]

    public interface _AlraraColorPickerBtn
    {

        bool MoreAllowed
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

        uint CurrentColor
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        /// <summary>
        /// StdPicture values cross as COM interfaces, so the C# type only accepts an OLE picture
        /// object; a System.Drawing.Bitmap cannot be assigned here directly.
        /// </summary>
        stdole.StdPicture Bitmap
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(4)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        stdole.StdPicture Mask
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        short Type
        {
            [DispId(6)]
            get;
            [DispId(6)]
            set;
        }

        short Size
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }

        string CurrentColorString
        {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        bool IsEnabled
        {
            [DispId(9)]
            get;
            [DispId(9)]
            set;
        }

        [DispId(10)]
        [PreserveSig]
        void SizeToContent();

        /// <summary>
        /// Declared void, so the caller gets no index or status back from the add, unlike the combo
        /// box's AddColor.
        /// </summary>
        [DispId(11)]
        [PreserveSig]
        void AddColor(uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        /// <summary>
        /// hPal is declared as a 32-bit int, so any value assigned here is limited to 32 bits.
        /// </summary>
        int hPal
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }

        bool BlankAllowed
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }
        [DispId(14)]
        [PreserveSig]
        int GetRedValue();

        [DispId(15)]
        [PreserveSig]
        int GetGreenValue();

        [DispId(16)]
        [PreserveSig]
        int GetBlueValue();

        bool AutomaticAdd
        {
            [DispId(17)]
            get;
            [DispId(17)]
            set;
        }
        string AppProgID
        {
            [DispId(18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(18)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        bool IsMouseActive
        {
            [DispId(19)]
            get;
            [DispId(19)]
            set;
        }

        /// <summary>
        /// ColorWells, Columns and the Adjust settings are plain ints with no range stated here;
        /// only the control decides which values it accepts.
        /// </summary>
        int ColorWells
        {
            [DispId(20)]
            get;
            [DispId(20)]
            set;
        }

        int Columns
        {
            [DispId(21)]
            get;
            [DispId(21)]
            set;
        }

        bool AutoAdjustRows
        {
            [DispId(22)]
            get;
            [DispId(22)]
            set;
        }

        int AdjustOnNthRow
        {
            [DispId(23)]
            get;
            [DispId(23)]
            set;
        }
        int AdjustColumnBy
        {
            [DispId(24)]
            get;
            [DispId(24)]
            set;
        }
        bool AutoGrowPalette
        {
            [DispId(25)]
            get;
            [DispId(25)]
            set;
        }

        [DispId(26)]
        [PreserveSig]
        void RemoveCustomColor(uint Color);
        [DispId(27)]
        [PreserveSig]
        void ClearCustomColors();
        /// <summary>
        /// Returns an int, not a bool, so the result cannot be used directly as a C# condition.
        /// </summary>
        [DispId(28)]
        [PreserveSig]
        int IsColorInPicker(uint Color);

        bool ClassicIcons
        {
            [DispId(29)]
            get;
            [DispId(29)]
            set;
        }

        bool ColorIcons
        {
            [DispId(30)]
            get;
            [DispId(30)]
            set;
        }
        /// <summary>
        /// -520 is the standard OLE DispId for Appearance, typed here with the AppearanceConstants
        /// enumeration.
        /// </summary>
        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
        /// <summary>
        /// Uses the same stock about-box DispId, -552, as the other controls.
        /// </summary>
        [DispId(-552)]
        [PreserveSig]
        void AboutBox();
    }
}
