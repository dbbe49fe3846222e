/*
 * Declares the connection interface that every other interface here accepts through its Connection
 * property. Server, user and database settings are BSTR properties, and commands, transactions and
 * row fetches are methods. Most of these methods take strings and return an int, and row data
 * comes back as VARIANT-marshalled objects.
 */
using System;
using System.Runtime.InteropServices;

namespace InteropISPConnect
{
    /// <summary>
    /// With no InterfaceType attribute the interface is treated as dual. Early-bound calls follow
    /// the vtable order of the declarations below, and the DispId values are used only by
    /// late-bound IDispatch callers.
    /// </summary>
    [ComImport()]
    [Guid("F7BF75F1-92EF-11D3-BBE3-0800363EAF03")]
    public interface IDBConnection
    {
        [DispId(1)]
        string ServerName { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string Uid { [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string Pwd { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// As in every interface here, no method carries PreserveSig. The int returned stands for
        /// the native method's retval, and a failing HRESULT is raised as a COMException rather
        /// than returned. The trailing parameter is marked Optional, so C# callers may leave it
        /// out.
        /// </summary>
        [DispId(4)]
        int GetResults([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0006, [Out] out int __MIDL__IDBConnection0007, [In, Optional] ref int __MIDL__IDBConnection0008);
        [DispId(5)]
        int Connect();
        [DispId(6)]
        string LastErrorMessage { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        int GetNextRow([MarshalAs(UnmanagedType.Struct)] out object __MIDL__IDBConnection0013);
        [DispId(1610809352)]
        int ExecuteCommand([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0015);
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
        /// Like Pooling, this bool uses COM interop's default VARIANT_BOOL marshalling, and it has
        /// only a getter, so it takes a single vtable slot.
        /// </summary>
        [DispId(20)]
        bool TransactionInProgress { [DispId(20)] get; }
        [DispId(21)]
        string Database { [DispId(21)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(21)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The object argument is sent by reference as a VARIANT, while the int marked Out is only
        /// written back and never read on entry.
        /// </summary>
        [DispId(22)]
        int GetBoundResults([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0025, [In] ref int __MIDL__IDBConnection0026, [In] ref int __MIDL__IDBConnection0027, [In, MarshalAs(UnmanagedType.Struct)] ref object __MIDL__IDBConnection0028, [Out] out int __MIDL__IDBConnection0029, [In, Optional] ref int __MIDL__IDBConnection0030);
        [DispId(196631)]
        int ExecuteCommandEX([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__IDBConnection0032);
        [DispId(24)]
        int NumberRowsAffected { [DispId(24)] get; }
        [DispId(25)]
        int BeginTransactionEx([In] ref int __MIDL__IDBConnection0035);
        [DispId(26)]
        string URL { [DispId(26)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(26)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(32)]
        int Close();
        [DispId(33)]
        bool Pooling {[DispId(33)] get;[DispId(33)] [param: In] set; }
    }
}
