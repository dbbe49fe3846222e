/*
 * Adds a workbook, optionally from Template, or fetches one by 1-based index or by name;
 * LCIDConversion(1) places the locale ID after Template in the unmanaged call.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier]
    
    public partial interface Workbooks : IEnumerable
    {
        [LCIDConversion(1)]
        [DispId(181)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);

        Workbook this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(170)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
