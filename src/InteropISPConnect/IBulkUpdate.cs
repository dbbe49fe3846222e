/*
 * Declares the native bulk-update interface, shaped like the bulk insert one. It has a Connection
 * property, a five-argument Initialize, per-row AddRow calls that carry VARIANTs, and the
 * argument-free Flush and ClearBuffer.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    [ComImport()]
    [Guid("261EB28A-4A69-4025-A28A-3F92BF751A2F")]
    public interface IBulkUpdate
    {
        [DispId(1)]
        IDBConnection Connection { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// COM interop's default turns the bool into a two-byte VARIANT_BOOL, and the last argument
        /// travels as a VARIANT passed by reference.
        /// </summary>
        [DispId(2)]
        int Initialize([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IBulkUpdate0002, [In] bool __MIDL__IBulkUpdate0003, [In] ref int __MIDL__IBulkUpdate0004, [In] ref int __MIDL__IBulkUpdate0005, [In, MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkUpdate0006);
        [DispId(3)]
        int AddRow([In, MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkUpdate0008);
        [DispId(4)]
        int Flush();
        [DispId(5)]
        string LastErrorMessage { [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        int ClearBuffer();
    }
}
