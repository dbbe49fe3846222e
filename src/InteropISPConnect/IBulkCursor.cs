/*
 * Exposes a native cursor read to managed code. An IDBConnection from this document is assigned to
 * Connection, the calls exchange data as VARIANT-marshalled objects, and LastErrorMessage returns
 * text as a BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    /// <summary>
    /// The runtime finds this interface on the native object by this IID, so changing it makes
    /// every cast to IBulkCursor fail with an InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("E2847080-6442-4bc6-ADB0-65E75BC29D46")]
    public interface IBulkCursor
    {
        [DispId(1)]
        IDBConnection Connection { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        int Initialize([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IBulkCursor0002, [In] ref int __MIDL__IBulkCursor0003, [In] ref int __MIDL__IBulkCursor0004, [In] ref int __MIDL__IBulkCursor0005);
        [DispId(3)]
        int GetResults([In, MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkCursor0007, [Out] out int __MIDL__IBulkCursor0008);
        [DispId(4)]
        int GetNextRow([MarshalAs(UnmanagedType.Struct)] out object __MIDL__IBulkCursor0010);
        [DispId(5)]
        string LastErrorMessage { [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
