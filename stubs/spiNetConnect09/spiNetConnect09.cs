/*
 * Stand-in for the native database connection server spiNetConnect09 (its type library and its
 * DBConnect and DBBlob coclasses). DBConnectClass and DBBlobClass are COM coclasses, so the
 * caller's Marshal.ReleaseComObject finds COM objects; `new DBConnectClass()` reaches the managed
 * DBConnectServer below through the COM runtime stand-in (stubs/native), which answers for the CLSID
 * both carry, and likewise DBBlobServer. Connect opens a connection of the data layer's connection
 * library stand-in (Valnovex.BELTEVIK.SPConnect420.DBConnect: the plant, or SQL Server / SQL
 * Anywhere by DatabaseType) and hands back its id, 101 and up, or 0 when it fails; the other calls
 * run on the connection of the id they are given. DBBlob copies on the connection last opened.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace spiNetConnect09
{
    /// <summary>DatabaseType values.</summary>
    public static class DBConnectConstants
    {
        public const int DATABASE_TYPE_SQLSERVER = 1;
        public const int DATABASE_TYPE_ORACLE = 2;
        public const int DATABASE_TYPE_SQLANYWHERE = 3;
    }

    [ComImport, Guid("BA585DD3-4C59-4075-8200-7D770AF817BE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface DBConnect
    {
        string Server { get; set; }
        string Database { get; set; }
        string Uid { get; set; }
        string Pwd { get; set; }
        string URL { get; set; }
        int DatabaseType { get; set; }
        string LastErrorMessage { get; set; }
        int NumberRowsAffected { get; }
        bool TransactionInProgress { get; }
        int Connect();
        int DISCONNECT(ref int connId);
        int ExecuteCommand(int connId, string statement);
        int ExecuteCommandEX(int connId, string statement);
        int GetResults(int connId, string query, ref int columns, ref int rows);
        int GetBoundResults(int connId, string query, ref int numBinds, ref int bindTypes, [MarshalAs(UnmanagedType.Struct)] ref object bindValues, ref int columns, ref int rows);
        int GetNextRow(int connId, [MarshalAs(UnmanagedType.Struct)] out object row);
        int BeginTransaction(int connId);
        int BeginTransactionEx(int connId, ref int isolationLevel);
        int EndTransaction(int connId);
        int RollbackTransaction(int connId);
        int DetachTransaction(int connId);
        int ResumeTransaction(int connId);
    }

    [ComImport, Guid("74F0D6A5-B372-40A7-8F8C-C4C7152D5187"), ClassInterface(ClassInterfaceType.None)]
    public class DBConnectClass : DBConnect
    {
        public virtual extern string Server { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Database { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Uid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string Pwd { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string URL { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern int DatabaseType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern string LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        public virtual extern int NumberRowsAffected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        public virtual extern bool TransactionInProgress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Connect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DISCONNECT(ref int connId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ExecuteCommand(int connId, string statement);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ExecuteCommandEX(int connId, string statement);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetResults(int connId, string query, ref int columns, ref int rows);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetBoundResults(int connId, string query, ref int numBinds, ref int bindTypes, [MarshalAs(UnmanagedType.Struct)] ref object bindValues, ref int columns, ref int rows);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetNextRow(int connId, [MarshalAs(UnmanagedType.Struct)] out object row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int BeginTransaction(int connId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int BeginTransactionEx(int connId, ref int isolationLevel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int EndTransaction(int connId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int RollbackTransaction(int connId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int DetachTransaction(int connId);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int ResumeTransaction(int connId);
    }

    [ComImport, Guid("D2CD5B79-9AE4-42D6-B340-86465FF1027A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface DBBlob
    {
        DBConnect Connection { get; set; }
        int CopyFileToBlob(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue);
        int CopyBlobToFile(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue);
        string LastErrorMessage { get; }
    }

    [ComImport, Guid("193656D0-BBF4-4610-BAFC-D4061C446C7F"), ClassInterface(ClassInterfaceType.None)]
    public class DBBlobClass : DBBlob
    {
        public virtual extern DBConnect Connection { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int CopyFileToBlob(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int CopyBlobToFile(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue);
        public virtual extern string LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
    }

    [Guid("74F0D6A5-B372-40A7-8F8C-C4C7152D5187"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DBConnectServer : DBConnect
    {
        private static int s_nextId = 101;
        private readonly Dictionary<int, Valnovex.BELTEVIK.SPConnect420.DBConnect> m_connections = new Dictionary<int, Valnovex.BELTEVIK.SPConnect420.DBConnect>();

        public string Server { get; set; }
        public string Database { get; set; }
        public string Uid { get; set; }
        public string Pwd { get; set; }
        public string URL { get; set; }
        public int DatabaseType { get; set; }
        public string LastErrorMessage { get; set; }
        public int NumberRowsAffected => Last?.NumberRowsAffected ?? 0;
        public bool TransactionInProgress => Last?.TransactionInProgress ?? false;

        /// <summary>The connection that served the last call.</summary>
        internal Valnovex.BELTEVIK.SPConnect420.DBConnect Last { get; private set; }

        public int Connect()
        {
            var connection = new Valnovex.BELTEVIK.SPConnect420.DBConnect { Server = Server, Database = Database, Uid = Uid, Pwd = Pwd, URL = URL, DatabaseType = DatabaseType };
            if (connection.Connect() != 0)
            {
                LastErrorMessage = connection.LastErrorMessage;
                return 0;
            }
            int id = s_nextId++;
            m_connections[id] = Last = connection;
            return id;
        }

        public int DISCONNECT(ref int connId)
        {
            if (m_connections.TryGetValue(connId, out var connection)) connection.Close();
            m_connections.Remove(connId);
            return 0;
        }

        public int ExecuteCommand(int connId, string statement) => On(connId, c => c.ExecuteCommand(statement));
        public int ExecuteCommandEX(int connId, string statement) => On(connId, c => c.ExecuteCommandEX(statement));

        public int GetResults(int connId, string query, ref int columns, ref int rows)
        {
            int c0 = columns, r0 = rows;
            int status = On(connId, c => c.GetResults(query, ref c0, ref r0));
            columns = c0;
            rows = r0;
            return status;
        }

        public int GetBoundResults(int connId, string query, ref int numBinds, ref int bindTypes, ref object bindValues, ref int columns, ref int rows)
        {
            int n = numBinds, t = bindTypes, c0 = columns, r0 = rows;
            object values = bindValues;
            int status = On(connId, c => c.GetBoundResults(query, ref n, ref t, ref values, ref c0, ref r0));
            columns = c0;
            rows = r0;
            return status;
        }

        public int GetNextRow(int connId, out object row)
        {
            object next = null;
            int status = On(connId, c => c.GetNextRow(ref next));
            row = next;
            return status;
        }

        public int BeginTransaction(int connId) => On(connId, c => c.BeginTransaction());
        public int BeginTransactionEx(int connId, ref int isolationLevel) { int level = isolationLevel; return On(connId, c => c.BeginTransactionEx(ref level)); }
        public int EndTransaction(int connId) => On(connId, c => c.EndTransaction());
        public int RollbackTransaction(int connId) => On(connId, c => c.RollbackTransaction());
        public int DetachTransaction(int connId) => On(connId, c => c.DetachTransaction());
        public int ResumeTransaction(int connId) => On(connId, c => c.ResumeTransaction());

        private int On(int connId, Func<Valnovex.BELTEVIK.SPConnect420.DBConnect, int> call)
        {
            if (!m_connections.TryGetValue(connId, out var connection))
            {
                LastErrorMessage = "No connection " + connId + ".";
                return 1;
            }
            Last = connection;
            int status = call(connection);
            LastErrorMessage = connection.LastErrorMessage;
            return status;
        }
    }

    [Guid("193656D0-BBF4-4610-BAFC-D4061C446C7F"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DBBlobServer : DBBlob
    {
        private readonly Valnovex.BELTEVIK.SPConnect420.DBBlob m_blob = new Valnovex.BELTEVIK.SPConnect420.DBBlob();

        public DBConnect Connection { get; set; }
        public string LastErrorMessage => m_blob.LastErrorMessage;

        public int CopyFileToBlob(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue)
        {
            m_blob.Connection = (Connection as DBConnectServer)?.Last;
            return m_blob.CopyFileToBlobEx(fileName, tableName, blobColumnName, conditionColumnName, conditionValue);
        }

        public int CopyBlobToFile(string fileName, string tableName, string blobColumnName, string conditionColumnName, string conditionValue)
        {
            m_blob.Connection = (Connection as DBConnectServer)?.Last;
            return m_blob.CopyBlobToFileEx(fileName, tableName, blobColumnName, conditionColumnName, conditionValue);
        }
    }
}
