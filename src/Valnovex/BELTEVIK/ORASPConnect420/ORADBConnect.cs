/*
 * The Oracle connection behind the bulk, cursor and BLOB classes here: they cast their Connection
 * to it for the open OracleConnection, the transaction in progress, error text and the log.
 * Connect opens the connection from ServerName (the data source), Uid, Pwd and Pooling; queries
 * bind their values by position and hand their rows out one per GetNextRow. Methods return 0 for
 * success and 1 for failure (or no more rows), with the reason in LastErrorMessage.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Oracle.DataAccess.Client;

namespace Valnovex.BELTEVIK.ORASPConnect420
{
    [Guid("CAF66F03-85D2-4ED7-A6F4-201B5402E2B1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(InteropISPConnect.IDBConnection))]
    public class ORADBConnect : InteropISPConnect.IDBConnection
    {
        /// <summary>
        /// TRUE holds 0 and FALSE holds 1, so every method reports success as 0 and failure, or no
        /// further row, as 1.
        /// </summary>
        const int FALSE = 1;
        const int TRUE = 0;

        /// <summary>
        /// The command and reader stay open from GetBoundResults through the GetNextRow calls that
        /// read its rows, and ReleaseReader disposes both. The two flag arrays below describe the
        /// columns of that same open query.
        /// </summary>
        private OracleCommand m_command;
        private OracleDataReader m_reader;
        private bool[] m_longFlags;
        private bool[] m_floatFlags;
        /// <summary>
        /// Holds the transaction set aside by DetachTransaction until ResumeTransaction puts it
        /// back.
        /// </summary>
        private OracleTransaction m_detached;

        public string ServerName { get; set; }
        public string Uid { get; set; }
        public string Pwd { get; set; }
        public string Database { get; set; }
        public string URL { get; set; }
        public bool Pooling { get; set; }
        public string LastErrorMessage { get; set; }
        public int NumberRowsAffected { get; private set; }
        public OracleConnection Connection { get; private set; }
        public OracleTransaction Transaction { get; private set; }
        public bool TransactionInProgress => Transaction != null;

        public int Connect()
        {
            // The bool Pooling is written as its text, "True" or "False", into the connection
            // string.
            var connection = new OracleConnection("Data Source=" + ServerName + ";User Id=" + Uid + ";Password=" + Pwd + ";Pooling=" + Pooling);
            return Run(() =>
            {
                connection.Open();
                // Connection is assigned only after Open succeeds, so a failed Connect leaves the
                // previous value in place and the reason in LastErrorMessage.
                Connection = connection;
            });
        }

        public int Close()
        {
            // The open query is released before the connection closes. Transaction is cleared here
            // without calling Commit or Rollback.
            ReleaseReader();
            Connection?.Close();
            Connection = null;
            Transaction = null;
            return TRUE;
        }

        public int ExecuteCommand(string p_statement) => Run(() =>
        {
            OracleCommand cmd = new OracleCommand(p_statement, Connection);
            // The finally block disposes the command whether or not the statement throws. On
            // failure NumberRowsAffected keeps its previous value.
            try { NumberRowsAffected = cmd.ExecuteNonQuery(); }
            finally { ReleaseCommand(ref cmd); }
        });

        public int ExecuteCommandEX(string p_statement) => ExecuteCommand(p_statement);

        public int GetResults(string p_query, out int p_numColumns, ref int p_rowBufferSize)
        {
            // The empty array is boxed as object to fit GetBoundResults' ref object parameter,
            // with zero binds.
            object noBinds = new object[0];
            int numBinds = 0, bindTypes = 0;
            return GetBoundResults(p_query, ref numBinds, ref bindTypes, ref noBinds, out p_numColumns, ref p_rowBufferSize);
        }

        /// <summary>Runs the query with the first p_numBinds values of the object array p_bindValues bound by position.</summary>
        public int GetBoundResults(string p_query, ref int p_numBinds, ref int p_bindTypes, ref object p_bindValues, out int p_numColumns, ref int p_rowBufferSize)
        {
            int columns = 0;
            // This cast runs outside Run, so a p_bindValues that is not an object array throws to
            // the caller instead of returning 1. The ref parameters are copied to locals because a
            // lambda cannot capture ref or out parameters.
            object[] values = (object[])p_bindValues;
            int numBinds = p_numBinds;
            // Any query still open is released first, so at most one reader is open at a time.
            ReleaseReader();
            int returnValue = Run(() =>
            {
                LogBSTRMsg(p_query);
                m_command = new OracleCommand(p_query, Connection);
                for (int i = 0; i < numBinds; i++)
                    m_command.Parameters.Add(new OracleParameter("Param" + i, values[i] ?? DBNull.Value));
                m_reader = m_command.ExecuteReader();
                // The column flags are computed once per query, so GetNextRow does not check types
                // again for each row.
                m_longFlags = TypeOfLongFields(ref m_reader);
                m_floatFlags = TypeOfFloatFields(ref m_reader);
                columns = m_reader.FieldCount;
            });
            // After a failure, whatever was partly built is released, so a following GetNextRow
            // returns 1 at once.
            if (returnValue != TRUE) ReleaseReader();
            p_numColumns = columns;
            return returnValue;
        }

        /// <summary>The next row as an object array, long columns as Int32 and float columns as Double; 1 at the end.</summary>
        public int GetNextRow(out object p_data)
        {
            p_data = null;
            // When the rows run out, the reader is released. Later calls keep returning 1 because
            // m_reader is then null.
            if (m_reader == null || !m_reader.Read())
            {
                ReleaseReader();
                return FALSE;
            }
            var row = new object[m_reader.FieldCount];
            for (int i = 0; i < row.Length; i++)
            {
                object value = m_reader.GetValue(i);
                // DBNull values pass through unchanged. GetNextRow does not use Run, so a long
                // value outside the Int32 range throws OverflowException to the caller. A decimal
                // 2.5 comes out as the Double 2.5.
                if (!Convert.IsDBNull(value) && m_longFlags[i]) value = Convert.ToInt32(value);
                else if (!Convert.IsDBNull(value) && m_floatFlags[i]) value = Convert.ToDouble(value);
                row[i] = value;
            }
            p_data = row;
            return TRUE;
        }

        /// <summary>
        /// If a transaction is already in progress, it is kept and no second one is started.
        /// </summary>
        public int BeginTransaction() => Run(() => Transaction = Transaction ?? Connection.BeginTransaction());

        public int BeginTransactionEx(ref int p_isolationLevel) => BeginTransaction();

        public int EndTransaction() => Run(() =>
        {
            // If Commit throws, the assignment below is skipped, so Transaction stays set and the
            // method returns 1.
            Transaction?.Commit();
            Transaction = null;
        });

        public int RollbackTransaction() => Run(() =>
        {
            Transaction?.Rollback();
            Transaction = null;
        });

        /// <summary>Sets the transaction in progress aside until ResumeTransaction.</summary>
        public int DetachTransaction()
        {
            m_detached = Transaction;
            // TransactionInProgress reads false until ResumeTransaction.
            Transaction = null;
            return TRUE;
        }

        public int ResumeTransaction()
        {
            // With nothing detached, the current transaction is left as it is.
            Transaction = m_detached ?? Transaction;
            m_detached = null;
            return TRUE;
        }

        /// <summary>The exception's text, kept as LastErrorMessage.</summary>
        public string CheckSQLerr(Exception p_exception)
        {
            LastErrorMessage = p_exception.Message;
            return LastErrorMessage;
        }

        public void LogBSTRMsg(string p_message)
        {
            // Every query's text passes through here from GetBoundResults, and it appears only
            // where a trace listener is configured.
            Trace.WriteLine("ORADBConnect: " + p_message);
        }

        /// <summary>Per field: true where the column holds whole numbers.</summary>
        public static bool[] TypeOfLongFields(ref OracleDataReader p_reader)
        {
            var flags = new bool[p_reader.FieldCount];
            for (int i = 0; i < flags.Length; i++)
                flags[i] = p_reader.GetFieldType(i) == typeof(long) || p_reader.GetFieldType(i) == typeof(int);
            return flags;
        }

        /// <summary>Per field: true where the column holds floating or decimal numbers.</summary>
        public static bool[] TypeOfFloatFields(ref OracleDataReader p_reader)
        {
            var flags = new bool[p_reader.FieldCount];
            for (int i = 0; i < flags.Length; i++)
                flags[i] = p_reader.GetFieldType(i) == typeof(double) || p_reader.GetFieldType(i) == typeof(float) || p_reader.GetFieldType(i) == typeof(decimal);
            return flags;
        }

        public static void ReleaseCommand(ref OracleCommand p_cmd)
        {
            if (p_cmd == null) return;
            // The parameters are disposed before the command. Setting the ref argument to null
            // clears the caller's variable, which ReleaseReader relies on for m_command.
            foreach (OracleParameter param in p_cmd.Parameters) param.Dispose();
            p_cmd.Dispose();
            p_cmd = null;
        }

        private void ReleaseReader()
        {
            // The reader is disposed before the command that produced it.
            m_reader?.Dispose();
            m_reader = null;
            ReleaseCommand(ref m_command);
        }

        private int Run(Action p_action)
        {
            try
            {
                // Run turns any exception into 1, with its text stored in LastErrorMessage and
                // traced.
                p_action();
                return TRUE;
            }
            catch (Exception exception)
            {
                LogBSTRMsg("Error: " + CheckSQLerr(exception));
                return FALSE;
            }
        }
    }
}
