/*
 * Declares the Excel application members that reach workbooks, sheets and cells and control the
 * main window. Workbooks leads to Workbook objects, Worksheets and Cells act on the active
 * workbook and sheet, and Visible, WindowState and Hwnd govern how the instance appears.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), TypeIdentifier]
    
    public interface _Application
    {
        Application Application
        {
            [DispId(148)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Range Cells
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(238)]
            get;
        }

        /// <summary>
        /// The Range property with arguments, exposed as an indexer named Range; it shares DispId
        /// 197 with Range.get_Range.
        /// </summary>
        [IndexerName("Range")]
        Range this[[In][MarshalAs(UnmanagedType.Struct)] object Cell1, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Cell2]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(197)]
            get;
        }

        Workbooks Workbooks
        {
            [DispId(572)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        Sheets Worksheets
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(494)]
            get;
        }

        /// <summary>
        /// LCIDConversion(0) makes the runtime pass the locale ID as the first unmanaged argument.
        /// </summary>
        bool Visible
        {
            [DispId(558)]
            [LCIDConversion(0)]
            get;
            [param: In]
            [DispId(558)]
            [LCIDConversion(0)]
            set;
        }

        XlWindowState WindowState
        {
            [DispId(396)]
            [LCIDConversion(0)]
            get;
            [LCIDConversion(0)]
            [DispId(396)]
            [param: In]
            set;
        }

        int Hwnd
        {
            [DispId(1950)]
            get;
        }
    }
}
