/*
 * Declares a COM interface whose Connection property takes an IDBConnection, so this bulk object
 * works through a connection from the sibling interface, taking rows as VARIANTs and keeping a
 * BSTR error string.
 */
namespace InteropISPConnect {
    using System;
    using System.Runtime.InteropServices;

    
    [TypeIdentifier()]
    [Guid("911A09D9-8F10-452B-A638-A09225F65FC3")]
    [ComImport()]
    public interface IBulkInsert {
        
        IDBConnection Connection {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            set;
        }
        
        /// <summary>
        /// The int is the method's own return value, and a failing HRESULT is thrown as a
        /// COMException.
        /// </summary>
        [DispId(2)]
        int Initialize([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IBulkInsert0002, [In()] ref int __MIDL__IBulkInsert0003, [In()] [MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkInsert0004, [In()] ref int __MIDL__IBulkInsert0005);
        
        [DispId(3)]
        int AddRow([In()] [MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkInsert0007);
        
        [DispId(4)]
        int Flush();
        
        string LastErrorMessage {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            set;
        }
        
        [DispId(6)]
        int ClearBuffer();
    }
}
