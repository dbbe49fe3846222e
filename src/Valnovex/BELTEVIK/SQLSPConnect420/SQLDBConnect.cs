/*
 * The SQL Server connection behind the bulk cursor, bulk insert and BLOB classes here: they cast
 * their Connection to it for the SqlConnection, the transaction in progress, the open-cursor state,
 * error text and the log. Connect opens a SqlConnection to ServerName and Database with Uid and
 * Pwd; when that fails the connection object is kept, closed, so that later calls report the same
 * connection error. Queries bind their values by position (@Param0, @Param1...) and hand their
 * rows out one per GetNextRow. Methods return 0 for success and 1 for failure (or no more rows),
 * with the reason in LastErrorMessage.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using InteropISPConnect;

namespace Valnovex.BELTEVIK.SQLSPConnect420
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8C8FF1A6-7236-456F-93C9-ED4C8233E25C")]
    [ComDefaultInterface(typeof(IDBConnection))]
    public class SQLDBConnect : IDBConnection
    {
        private const Int32 FALSE = 1;
        private const Int32 TRUE = 0;

        private SqlCommand m_Command;
        private SqlDataReader m_Reader;
        private SqlTransaction m_Detached;

        public string ServerName { get; set; }
        public string Uid { get; set; }
        public string Pwd { get; set; }
        public string Database { get; set; }
        public string URL { get; set; }
        public bool Pooling { get; set; }
        public string LastErrorMessage { get; set; }
        public int NumberRowsAffected { get; private set; }
        public SqlConnection Connection { get; private set; }
        public SqlTransaction Transaction { get; private set; }
        public bool TransactionInProgress => Transaction != null;

        /// <summary>
        /// True while a query's reader is open on the connection.
        /// </summary>
        public bool IsOpenCursor => m_Reader != null && !m_Reader.IsClosed;

        public int Connect()
        {
            var builder = new SqlConnectionStringBuilder { DataSource = ServerName ?? "", InitialCatalog = Database ?? "", UserID = Uid ?? "", Password = Pwd ?? "", Pooling = Pooling };
            Connection = new SqlConnection(builder.ConnectionString);
            return Run(() => Connection.Open());
        }

        public int Close()
        {
            ReleaseReader();
            Connection?.Close();
            Connection = null;
            Transaction = null;
            return TRUE;
        }

        public int ExecuteCommand(string p_statement) => Run(() =>
        {
            using (var command = new SqlCommand(p_statement, Connection, Transaction))
                NumberRowsAffected = command.ExecuteNonQuery();
        });

        public int ExecuteCommandEX(string p_statement) => ExecuteCommand(p_statement);

        public int GetResults(string p_query, out int p_numColumns, ref int p_rowBufferSize)
        {
            object noBinds = new object[0];
            int numBinds = 0, bindTypes = 0;
            return GetBoundResults(p_query, ref numBinds, ref bindTypes, ref noBinds, out p_numColumns, ref p_rowBufferSize);
        }

        /// <summary>
        /// Runs the query with the first p_numBinds values of the object array p_bindValues bound
        /// as @Param0, @Param1 and so on.
        /// </summary>
        public int GetBoundResults(string p_query, ref int p_numBinds, ref int p_bindTypes, ref object p_bindValues, out int p_numColumns, ref int p_rowBufferSize)
        {
            Int32 columns = 0;
            Object[] values = (Object[])p_bindValues;
            Int32 numBinds = p_numBinds;
            ReleaseReader();
            Int32 returnValue = Run(() =>
            {
                LogBSTRMsg(p_query);
                m_Command = new SqlCommand(p_query, Connection, Transaction);
                for (Int32 i = 0; i < numBinds; i++)
                    m_Command.Parameters.AddWithValue("@Param" + i, values[i] ?? DBNull.Value);
                m_Reader = m_Command.ExecuteReader();
                columns = m_Reader.FieldCount;
            });
            if (returnValue != TRUE) ReleaseReader();
            p_numColumns = columns;
            return returnValue;
        }

        /// <summary>
        /// The next row as an object array; 1 and the reader released at the end.
        /// </summary>
        public int GetNextRow(out object p_data)
        {
            p_data = null;
            if (m_Reader == null || !m_Reader.Read())
            {
                ReleaseReader();
                return FALSE;
            }
            var row = new Object[m_Reader.FieldCount];
            m_Reader.GetValues(row);
            p_data = row;
            return TRUE;
        }

        public int BeginTransaction() => Run(() => Transaction = Transaction ?? Connection.BeginTransaction());

        public int BeginTransactionEx(ref int p_isolationLevel) => BeginTransaction();

        public int EndTransaction() => Run(() =>
        {
            Transaction?.Commit();
            Transaction = null;
        });

        public int RollbackTransaction() => Run(() =>
        {
            Transaction?.Rollback();
            Transaction = null;
        });

        /// <summary>
        /// Sets the transaction in progress aside until ResumeTransaction.
        /// </summary>
        public int DetachTransaction()
        {
            m_Detached = Transaction;
            Transaction = null;
            return TRUE;
        }

        public int ResumeTransaction()
        {
            Transaction = m_Detached ?? Transaction;
            m_Detached = null;
            return TRUE;
        }

        /// <summary>
        /// The exception's text (with the server's error number for a SqlException), kept as
        /// LastErrorMessage.
        /// </summary>
        public string CheckSQLerr(Exception p_exception)
        {
            SqlException sqlException = p_exception as SqlException;
            LastErrorMessage = sqlException != null ? "SQL error " + sqlException.Number + ": " + sqlException.Message : p_exception.Message;
            return LastErrorMessage;
        }

        public void LogBSTRMsg(string p_message)
        {
            Trace.WriteLine("SQLDBConnect: " + p_message);
        }

        private void ReleaseReader()
        {
            m_Reader?.Close();
            m_Reader = null;
            m_Command?.Dispose();
            m_Command = null;
        }

        private Int32 Run(Action p_action)
        {
            try
            {
                p_action();
                return TRUE;
            }
            catch (Exception e)
            {
                LogBSTRMsg("Error: " + CheckSQLerr(e));
                return FALSE;
            }
        }
    }
}
