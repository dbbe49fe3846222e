/*
 * Declares the native result-set interface, which works over an IDBConnection assigned to
 * Connection. Retrieve and ExecuteParam each return an int through an out parameter. GetValue
 * reads one value by string key, and ColumnDef returns two VARIANT objects and an int.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    [ComImport()]
    [Guid("3FC7429B-B088-4E1A-8DE3-CB475407AC62")]
    public interface IResultSet
    {
        [DispId(1)]
        IDBConnection Connection { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(2)]
        int Retrieve([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IResultSet0002, [Out] out int __MIDL__IResultSet0003, [In, Optional] ref int __MIDL__IResultSet0004);
        [DispId(3)]
        string LastErrorMessage { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The out object is built from a VARIANT, so its managed type follows whatever VARIANT
        /// type the native side sets.
        /// </summary>
        [DispId(4)]
        int GetValue([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IResultSet0008, [Out, MarshalAs(UnmanagedType.Struct)] out object __MIDL__IResultSet0009);
        [DispId(1610809349)]
        int MoveNext();
        [DispId(6)]
        int BeginTransaction();
        [DispId(7)]
        int EndTransaction();
        [DispId(8)]
        int RollbackTransaction();
        [DispId(9)]
        int ExecuteParam([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IResultSet0015, [In] ref int __MIDL__IResultSet0016, [In] ref int __MIDL__IResultSet0017, [In, MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IResultSet0018, [Out] out int __MIDL__IResultSet0019, [In, Optional] ref int __MIDL__IResultSet0020);
        [DispId(16)]
        int NumberRowsAffected { [DispId(16)] get; }
        /// <summary>
        /// All three arguments are out-only, so callers pass unassigned variables and read all
        /// three after the call returns.
        /// </summary>
        [DispId(17)]
        int ColumnDef([Out, MarshalAs(UnmanagedType.Struct)] out object __MIDL__IResultSet0023, [MarshalAs(UnmanagedType.Struct), Out] out object __MIDL__IResultSet0024, [Out] out int __MIDL__IResultSet0025);
        [DispId(18)]
        int Close();
    }
}
