/*
 * Describes the connection object a consumer receives. It holds the server, database, user,
 * password, an optional URL/DSN and an integer DatabaseType, where 0 means unspecified and the
 * adapters here use 1, 2 and 3 for SQL Server, Oracle and Sybase. Connect opens the link and
 * CloseConnection releases it. Statements run through ExecuteCommand, ExecuteCommandEX and
 * ExecQuery, which return an int, or through GetResults and GetBoundResults, which return rows as
 * a DataTable. Transactions use the Begin, End, Rollback, Detach and Resume calls, with
 * TransactionInProgress as a read-only status flag, and Blob gives the file-to-column copy
 * operations.
 */
using System;
using System.Data;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Interface defining methods and properties utilized to provide ADO access to the DB through connection methods/logic
    /// </summary>
    public interface IAdapterDBConnection
    {
        
        /// <summary>
        /// DB name for connection
        /// </summary>
        string Database { get; set; }

        /// <summary>
        /// Connection error message
        /// </summary>
        string LastErrorMessage { get; set; }

        /// <summary>
        /// Number rows affected in latest query
        /// </summary>
        int NumberRowsAffected { get; }

        /// <summary>
        /// password for db connection
        /// </summary>
        string Pwd { get; set; }

        /// <summary>
        /// DB Server name for connection
        /// </summary>
        string ServerName { get; set; }

        /// <summary>
        /// Flag to identify current db transaction status
        /// </summary>
        bool TransactionInProgress { get; }

        /// <summary>
        /// Username for DB connection
        /// </summary>
        string Uid { get; set; }

        /// <summary>
        /// if connection uses URL/DSN specify it here
        /// </summary>
        string URL { get; set; }

        /// <summary>
        /// Specify the underlying ADO provider - converted to int in implementing class - 0 = unspecified
        /// </summary>
        int DatabaseType { get; set; }

        /// <summary>
        /// If needs domain admin
        /// </summary>
        string DomainAdmin { get; set; }

        #region method signatures
        /// <summary>
        /// Start a transaction
        /// </summary>
        /// <returns></returns>
        int BeginTransaction();

        /// <summary>
        /// started a nested transaction
        /// </summary>
        /// <param name="transactionLevel"></param>
        /// <returns></returns>
        int BeginTransactionEx(ref int transactionLevel);

        /// <summary>
        /// Clean up DB resources and disconnection
        /// </summary>
        /// <returns></returns>
        int CloseConnection();

        /// <summary>
        /// Establish ADO connection specific to the underlying provider.
        /// </summary>
        /// <returns></returns>
        int Connect();

        /// <summary>
        /// Implicit transaction
        /// </summary>
        /// <returns></returns>
        int DetachTransaction();

        /// <summary>
        /// Conclude an actice transaction
        /// </summary>
        /// <returns></returns>
        int EndTransaction();

        /// <summary>
        /// Socket to S-write functions in DB - expected to receive/return 1
        /// </summary>
        /// <param name="statement"></param>
        /// <returns></returns>
        int ExecuteCommand(string statement);

        /// <summary>
        /// Expected to return an integer for the # of rows affected by the stratement
        /// </summary>
        /// <param name="statement"></param>
        /// <returns></returns>
        int ExecuteCommandEX(string statement);

        /// <summary>
        /// expected to return an integer for either # of rows affected or 1=true for relevant query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        int ExecQuery(string query);

        /// <summary>
        /// returns a ADO recordset converted to a .NET data table - values are fetched in the SELECT order in the query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        DataTable GetResults(string query);

        /// <summary>
        /// For Select queries requiring bind variables - numBinds=#bind variables; bindTypes=arraylist (System.Reflection) of .NET data types expected for each
        /// bindValues=array.list with one for each bind variable in sequence - expecting an exact match for # variables to # types/values.  Values fetched in SELECT statement order
        /// </summary>
        /// <param name="query"></param>
        /// <param name="numBinds"></param>
        /// <param name="bindTypes"></param>
        /// <param name="bindValues"></param>
        /// <returns></returns>
        DataTable GetBoundResults(string query, ref int numBinds, ref int bindTypes, ref object bindValues);
        /// <summary>
        /// Undo an incomplete transaction
        /// </summary>
        /// <returns></returns>
        int RollbackTransaction();

        /// <summary>
        /// Returns an int like the other transaction calls. Unlike BeginTransactionEx, it takes no
        /// level argument, so callers cannot name which transaction is meant. The read-only
        /// TransactionInProgress flag is the only state this interface offers for checking before
        /// or after the call. LastErrorMessage on this interface has a setter, while the one on
        /// IAdapterDBBlob is get-only. Error text from Blob operations is therefore read from the
        /// Blob object itself.
        /// </summary>
        int ResumeTransaction();
        #endregion method signatures

        /// <summary>
        /// Object implementing methods for used with approved documents and DBs
        /// </summary>
        IAdapterDBBlob Blob { get; }

    }//end IAdapterDBconnection

}
