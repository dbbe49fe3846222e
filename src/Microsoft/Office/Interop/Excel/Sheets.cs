/*
 * Looks up a sheet through the DispId 0 default member, by 1-based number or by name; the result
 * is an untyped IDispatch object to cast.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046")]
    
    public partial interface Sheets : IEnumerable
    {
        [IndexerName("_Default")]
        dynamic this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
