/*
 * Declares a COM connection interface that holds server, database and login strings as BSTR
 * properties. Its methods take query or command text as BSTRs, return rows as VARIANTs through
 * GetNextRow, and run transactions, with a read-only TransactionInProgress flag. The bulk
 * interfaces accept an instance of it through their Connection property, so both work through one
 * connection object.
 */
namespace InteropISPConnect {
    using System;
    using System.Runtime.InteropServices;

    
    /// <summary>
    /// TypeIdentifier with ComImport ties this type to its GUID. Member order fixes the vtable
    /// slots, so inserting or reordering members would call the wrong native method.
    /// </summary>
    [TypeIdentifier()]
    [Guid("F7BF75F1-92EF-11D3-BBE3-0800363EAF03")]
    [ComImport()]
    public interface IDBConnection {
        
        string ServerName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            set;
        }
        
        string Uid {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            set;
        }
        
        string Pwd {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            set;
        }
        
        /// <summary>
        /// The call fills the second argument as an out int, and the third is marked optional.
        /// </summary>
        [DispId(4)]
        int GetResults([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0006, out int __MIDL__IDBConnection0007, [In()] [Optional()] ref int __MIDL__IDBConnection0008);
        
        [DispId(5)]
        int Connect();
        
        string LastErrorMessage {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            set;
        }
        
        [DispId(7)]
        int GetNextRow([MarshalAs(UnmanagedType.Struct)] out object __MIDL__IDBConnection0013);
        
        /// <summary>
        /// This DispId lies outside the small sequence its neighbours use, so late-bound callers
        /// must use it exactly as declared.
        /// </summary>
        [DispId(1610809352)]
        int ExecuteCommand([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0015);
        
        [DispId(9)]
        int BeginTransaction();
        
        [DispId(16)]
        int EndTransaction();
        
        [DispId(17)]
        int RollbackTransaction();
        
        [DispId(18)]
        int DetachTransaction();
        
        [DispId(19)]
        int ResumeTransaction();
        
        /// <summary>
        /// Get-only: there is no setter slot, so the next vtable slot belongs to Database.
        /// </summary>
        bool TransactionInProgress {
            [DispId(20)]
            get;
        }
        
        string Database {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(21)]
            get;
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(21)]
            set;
        }
        
        /// <summary>
        /// Takes two ints and a VARIANT by reference, then fills an out int. The last int is
        /// optional, as in GetResults.
        /// </summary>
        [DispId(22)]
        int GetBoundResults([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0025, [In()] ref int __MIDL__IDBConnection0026, [In()] ref int __MIDL__IDBConnection0027, [In()] [MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IDBConnection0028, out int __MIDL__IDBConnection0029, [In()] [Optional()] ref int __MIDL__IDBConnection0030);
        
        [DispId(196631)]
        int ExecuteCommandEX([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0032);
        
        int NumberRowsAffected {
            [DispId(24)]
            get;
        }
        
        [DispId(25)]
        int BeginTransactionEx([In()] ref int __MIDL__IDBConnection0035);
        
        [DispId(32)]
        int Close();
    }
}
