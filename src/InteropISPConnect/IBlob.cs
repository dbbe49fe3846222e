/*
 * Declares the native BLOB copy interface, which works over an IDBConnection assigned to
 * Connection: a file's bytes into a BLOB column of the row whose key column (SP_ID, or the one
 * named in the Ex methods) holds the given value, and that column back out to a file. Methods
 * return 0 on success and 1 on failure, with the reason in LastErrorMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    [ComImport()]
    [Guid("FDECE181-A189-43DE-92C1-6561047EDC4B")]
    public interface IBlob
    {
        [DispId(1)]
        IDBConnection Connection { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        int CopyBlobToFile([In, MarshalAs(UnmanagedType.BStr)] string p_fileName, [In, MarshalAs(UnmanagedType.BStr)] string p_tableName, [In, MarshalAs(UnmanagedType.BStr)] string p_blobColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_SPID);
        [DispId(3)]
        int CopyBlobToFileEx([In, MarshalAs(UnmanagedType.BStr)] string p_fileName, [In, MarshalAs(UnmanagedType.BStr)] string p_tableName, [In, MarshalAs(UnmanagedType.BStr)] string p_blobColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_conditionColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_conditionValue);
        [DispId(4)]
        int CopyFileToBlob([In, MarshalAs(UnmanagedType.BStr)] string p_fileName, [In, MarshalAs(UnmanagedType.BStr)] string p_tableName, [In, MarshalAs(UnmanagedType.BStr)] string p_blobColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_SPID);
        [DispId(5)]
        int CopyFileToBlobEx([In, MarshalAs(UnmanagedType.BStr)] string p_fileName, [In, MarshalAs(UnmanagedType.BStr)] string p_tableName, [In, MarshalAs(UnmanagedType.BStr)] string p_blobColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_conditionColumnName, [In, MarshalAs(UnmanagedType.BStr)] string p_conditionValue);
        [DispId(6)]
        string LastErrorMessage { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
