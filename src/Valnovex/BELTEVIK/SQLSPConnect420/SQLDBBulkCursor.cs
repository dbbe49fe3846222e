/*
 * Runs a SELECT statement and hands its rows to a COM caller in blocks of a fixed number of rows.
 * Initialize stores the block size and builds the command, and GetResults executes it, retrying
 * when SQL Server chooses it as a deadlock victim. GetNextRow is then called repeatedly to fill
 * one block at a time from the open reader. The command and the reader are kept in fields between
 * these calls. When the rows run out, the reader is disposed and the connection is closed. Methods
 * return 0 on success and 1 on failure or at the end of the data.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using InteropISPConnect;

namespace Valnovex.BELTEVIK.SQLSPConnect420
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EEF64CAA-98AD-4A00-8156-2EDB08A26933")]
    [ComDefaultInterface(typeof(IBulkCursor))]
    public class SQLDBBulkCursor : IBulkCursor
    {
        // Constants
        private const Int32 FALSE = 1;
        private const Int32 TRUE = 0;

        // Data members
        private IDBConnection m_Connection;
        private String m_LastErrorMessage;
        /// <summary>
        /// Must be at least 1 for Initialize to succeed.
        /// </summary>
        private Int32 m_NumberOfBindColumns;
        /// <summary>
        /// Number of rows that GetNextRow returns in each block; must be at least 1.
        /// </summary>
        private Int32 m_RowBufferSize;
        private SqlCommand m_Command;
        /// <summary>
        /// Reader opened by ExecuteGetResults. It is null before the first execution and again
        /// after the last row has been read.
        /// </summary>
        private SqlDataReader m_Reader;

        public SQLDBBulkCursor()
        {

        }

        public IDBConnection Connection
        {
            get
            {
                return this.m_Connection;
            }
            set
            {
                this.m_Connection = value;
            }
        }

        public String LastErrorMessage
        {
            get
            {
                return this.m_LastErrorMessage;
            }
            set
            {
                this.m_LastErrorMessage = value;
            }
        }

        /// <summary>
        /// Fills an array of m_RowBufferSize row arrays, each holding one object per column, and
        /// stops at the first row that cannot be read. For example, with a block size of 100 and 30
        /// rows left, entries 0 to 29 hold rows, entries 30 to 99 stay null, and 1 is returned. The
        /// caller therefore receives the last partial block together with the end signal.
        /// </summary>
        public Int32 GetNextRow(out Object p_data)
        {
            Int32 returnValue = TRUE;
            Object[][] dataArr = new Object[m_RowBufferSize][];

            for (Int32 i = 0; i < m_RowBufferSize; i++)
            {
                Object l_dataItem = dataArr[i];
                returnValue = GetNextSingleRow(out l_dataItem);
                if (returnValue == TRUE)
                {
                    dataArr[i] = (Object[])l_dataItem;
                }
                else
                {
                    // Copies the connection's message. At the end of the data this replaces the
                    // empty message set by GetNextSingleRow with whatever SQLDBConnect currently
                    // holds.
                    m_LastErrorMessage = ((SQLDBConnect)m_Connection).LastErrorMessage;
                    break;
                }
            }

            p_data = dataArr;

            return returnValue;
        }

        /// <summary>
        /// Executes the command built by Initialize and reports how many columns the result has. It
        /// must run before GetNextRow, which fails while no reader is open.
        /// </summary>
        public Int32 GetResults(ref Object p_bindValues, out Int32 p_numReturnColumns)
        {
            Int32 returnValue = TRUE;

            if (ExecuteGetResults(m_Command, out p_numReturnColumns) == FALSE)
            {
                returnValue = FALSE;
                m_LastErrorMessage = ((SQLDBConnect)m_Connection).LastErrorMessage;
            }

            return returnValue;
        }

        /// <summary>
        /// Records the bind column count and the block size, logs the statement and creates the
        /// command on the connection. The transaction is attached later, at execution, so it
        /// matches the state in effect when GetResults runs.
        /// </summary>
        public Int32 Initialize(string p_statement, ref Int32 p_numOfBindColumns, ref Int32 p_dataLength, ref Int32 p_rowBufferSizeIn)
        {
            Int32 returnValue = TRUE;

            m_NumberOfBindColumns = p_numOfBindColumns;
            m_RowBufferSize = p_rowBufferSizeIn;

            ((SQLDBConnect)Connection).LogBSTRMsg(p_statement);

            // A column count or block size below 1 returns 1 and leaves LastErrorMessage
            // unchanged.
            if (m_NumberOfBindColumns < 1 || m_RowBufferSize < 1)
            {
                returnValue = FALSE;
            }
            else
            {
                try
                {
                    this.m_Command = new SqlCommand(p_statement, ((SQLDBConnect)m_Connection).Connection);
                }
                catch (Exception e)
                {
                    m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                    returnValue = FALSE;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// To fix the deadlock issue with select, we need to retry again when deadlock occur.
        /// </summary>
        /// <param name="p_command"></param>
        /// <param name="p_ColCount"></param>
        /// <returns></returns>
        private Int32 ExecuteGetResults(SqlCommand p_command, out Int32 p_ColCount)
        {
            p_ColCount = 0;

            // Allows up to 600 attempts with 100 ms pauses between them, so a lasting deadlock
            // gets about a minute before the call fails.
            Int32 l_ExecuteTry = 600;
            Boolean l_ExecSuccessful = false;

            if (p_command == null)
                return FALSE;

            /* 
                When deadlock occurs, we need to retry again to give a
                chance for execution successfull
             */

            while ((l_ExecuteTry > 0) && (!l_ExecSuccessful))
            {
                try
                {
                    if (((SQLDBConnect)m_Connection).TransactionInProgress)
                        this.m_Command.Transaction = ((SQLDBConnect)m_Connection).Transaction;

                    // The connection may have been closed when a previous result set ended, so it
                    // is reopened here.
                    if (this.m_Command.Connection.State != System.Data.ConnectionState.Open)
                        this.m_Command.Connection.Open();

                    if (m_Reader != null)
                    {
                        m_Reader.Dispose();
                        m_Reader = null;
                    }

                    m_Reader = p_command.ExecuteReader();
                    p_ColCount = m_Reader.FieldCount;
                    l_ExecSuccessful = true;
                }
                catch (SqlException e)
                {
                    m_LastErrorMessage = ((SQLDBConnect)m_Connection).CheckSQLerr(e);

                    // 1205 is the SQL Server error raised for a deadlock victim; every other SQL
                    // error fails at once.
                    if (e.Number != 1205) /* Its not deadlock exception */
                        return FALSE;

                    // It is a dead lock so try again after 1/10 second
                    Thread.Sleep(100);

                    l_ExecuteTry--;

                    if (l_ExecuteTry == 0) /*It is a dead lock and number of try is expired: return with error */
                        return FALSE;
                }
                catch (Exception e)
                {
                    m_LastErrorMessage = ((SQLDBConnect)m_Connection).CheckSQLerr(e);

                    return FALSE;
                }
            }
            return TRUE;
        }

        /// <summary>
        /// Reads one row into an object array in column order. It returns 1 with no data when no
        /// reader is open, when a column value cannot be read, or when there are no more rows.
        /// </summary>
        private Int32 GetNextSingleRow(out Object p_data)
        {
            Int32 functionReturn = TRUE;
            p_data = null;

            ArrayList dataArr = new ArrayList();

            if (m_Reader == null)
            {
                p_data = null;
                functionReturn = FALSE;
            }

            if (functionReturn == TRUE)
            {
                Boolean outmsg = m_Reader.Read();

                if (outmsg == true)
                {
                    // Get Data
                    for (Int32 i = 0; i < m_Reader.FieldCount; i++)
                    {
                        try
                        {
                            dataArr.Add(m_Reader.GetValue(i));
                        }
                        catch (Exception e)
                        {
                            // The loop carries on after a failing column, but the row is
                            // discarded, because p_data is set only when every value was read.
                            m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                            p_data = null;
                            functionReturn = FALSE;
                        }
                    }
                }
                else
                {
                    // At the end of the data the reader is released, the message is cleared and
                    // the connection is closed unless a transaction is in progress, so the next
                    // GetResults reopens it when needed.
                    m_Reader.Close();
                    m_Reader.Dispose();
                    m_Reader = null;
                    p_data = null;
                    m_LastErrorMessage = "";
                    if (!((SQLDBConnect)m_Connection).TransactionInProgress)
                        m_Command.Connection.Close();

                    functionReturn = FALSE;
                }
            }

            if (functionReturn == TRUE)
            {
                p_data = dataArr.ToArray();
            }

            return functionReturn;
        }
    }
}
