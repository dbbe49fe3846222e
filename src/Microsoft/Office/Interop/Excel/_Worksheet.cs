/*
 * Declares the worksheet members used to name a sheet, select it, reach its cells and columns,
 * paste the clipboard and show a print preview.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), TypeIdentifier]
    
    public interface _Worksheet
    {
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(110)]
            get;
            [param: MarshalAs(UnmanagedType.BStr), In]
            [DispId(110)]
            set;
        }

        [LCIDConversion(1)]
        [DispId(281)]
        void PrintPreview([In][Optional][MarshalAs(UnmanagedType.Struct)] object EnableChanges);

        [LCIDConversion(1)]
        [DispId(235)]
        void Select([In][Optional][MarshalAs(UnmanagedType.Struct)] object Replace);

        Range Cells
        {
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Range Columns
        {
            [DispId(241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// LCIDConversion(2) puts the locale ID after Destination and Link; omitting Destination
        /// pastes at the current selection, so select the target first.
        /// </summary>
        [DispId(211)]
        [LCIDConversion(2)]
        void Paste([In][Optional][MarshalAs(UnmanagedType.Struct)] object Destination, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Link);
    }
}
