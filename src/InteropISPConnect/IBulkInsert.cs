/*
 * Lets managed code pass rows to a native bulk insert that runs over an IDBConnection. Each row
 * crosses to the native side as a VARIANT through AddRow, and Flush and ClearBuffer take no
 * arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    [ComImport()]
    [Guid("911A09D9-8F10-452b-A638-A09225F65FC3")]
    public interface IBulkInsert
    {
        /// <summary>
        /// Members take vtable slots in declaration order, a property taking a getter slot and then
        /// a setter slot. Reordering or inserting members therefore sends calls to the wrong native
        /// method.
        /// </summary>
        [DispId(1)]
        IDBConnection Connection { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(2)]
        int Initialize([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IBulkInsert0002, [In] ref int __MIDL__IBulkInsert0003, [MarshalAs(UnmanagedType.Struct), In] ref object __MIDL__IBulkInsert0004, [In] ref int __MIDL__IBulkInsert0005);
        [DispId(3)]
        int AddRow([MarshalAs(UnmanagedType.Struct), In] ref object __MIDL__IBulkInsert0007);
        [DispId(4)]
        int Flush();
        [DispId(5)]
        string LastErrorMessage { [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        int ClearBuffer();
    }
}
