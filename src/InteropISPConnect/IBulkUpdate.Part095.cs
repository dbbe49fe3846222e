/*
 * Declares a second bulk interface shaped like IBulkInsert: a Connection property holding an
 * IDBConnection, row intake as VARIANTs, a flush, a buffer clear and a BSTR error string.
 */
namespace InteropISPConnect {
    using System;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// TypeIdentifier with this GUID lets the runtime treat any declaration carrying the same GUID
    /// as this type.
    /// </summary>
    [TypeIdentifier()]
    [Guid("261EB28A-4A69-4025-A28A-3F92BF751A2F")]
    [ComImport()]
    public interface IBulkUpdate {
        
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
        /// Unlike IBulkInsert.Initialize, this takes a bool by value and two ints by reference
        /// ahead of the VARIANT, so the two signatures are not interchangeable.
        /// </summary>
        [DispId(2)]
        int Initialize([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IBulkUpdate0002, [In()] bool __MIDL__IBulkUpdate0003, [In()] ref int __MIDL__IBulkUpdate0004, [In()] ref int __MIDL__IBulkUpdate0005, [In()] [MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkUpdate0006);
        
        [DispId(3)]
        int AddRow([In()] [MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IBulkUpdate0008);
        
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
