/*
 * Buffers rows sent by a COM caller in a typed DataTable and writes them to a single table with
 * SqlBulkCopy. Initialize takes the target table from the INTO clause of an INSERT statement,
 * checks that the table has exactly the declared number of columns and builds the buffer's columns
 * from type codes. AddRow appends a row. Flush copies all buffered rows to the server and always
 * empties the buffer afterwards. The SQL connection and transaction come from the SQLDBConnect
 * behind Connection. Methods return 0 on success and 1 on failure, though some argument errors
 * throw exceptions instead.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using InteropISPConnect;
using System.Data;

namespace Valnovex.BELTEVIK.SQLSPConnect420
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3900016E-1DB4-4F88-B37B-E69EC2BDCB4B")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IBulkInsert))]
    public class SQLDBBulkInsert : IBulkInsert
    {
        // Constants
        private const Int32 FALSE = 1;
        private const Int32 TRUE = 0;

        // Data members
        private String m_LastErrorMessage;
        private IDBConnection m_Connection;
        /// <summary>
        /// Taken from the connection by Initialize; while it is null, Flush writes nothing.
        /// </summary>
        private SqlConnection m_SqlConnection;
        /// <summary>
        /// Declared column count; every row passed to AddRow must have exactly this many values.
        /// </summary>
        private Int32 m_ColumnCount;
        /// <summary>
        /// Row buffer created by Initialize, so AddRow, ClearBuffer and Flush need a successful
        /// Initialize first.
        /// </summary>
        private DataTable m_DataTable;
        /// <summary>
        /// Destination table for the bulk copy, as cut from the statement text.
        /// </summary>
        private String m_tableName;

        public SQLDBBulkInsert()
        {
            m_tableName = "";
            m_SqlConnection = null;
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
        /// p_data must be an object array with one value per column, in the table's column order. A
        /// null or empty array is ignored and counts as success.
        /// </summary>
        public Int32 AddRow(ref Object p_data)
        {
            Int32 returnValue = TRUE;
            Object[] dataArray = null;

            if (p_data != null)
            {
                dataArray = (Object[])p_data;

                // Add row to data table
                if (dataArray.Length > 0)
                {
                    // A wrong length throws ArgumentException instead of returning 1, so the COM
                    // caller receives a failed call rather than a return code.
                    if (dataArray.Length != m_ColumnCount)
                    {
                        returnValue = FALSE;
                        throw new ArgumentException("Number of data row's columns does not equal to query's columns");
                    }

                    try
                    {
                        // Rows.Add converts each value to its column's type. A value that cannot
                        // be converted is caught and reported, and the row is not added.
                        m_DataTable.Rows.Add(dataArray);
                    }
                    catch (Exception e)
                    {
                        m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                        returnValue = FALSE;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Drops all buffered rows and always returns 0.
        /// </summary>
        public Int32 ClearBuffer()
        {
            m_DataTable.Rows.Clear();

            return TRUE;
        }

        /// <summary>
        /// Insert data in DataTable into database
        /// </summary>
        /// <returns>Returns TRUE(0) if succeeded, else Returns FALSE(1)</returns>
        public Int32 Flush()
        {
            Int32 returnValue = TRUE;
            SqlBulkCopy bulkCopy = null;

            try
            {
                // With no rows or no connection, nothing is sent and the method returns 0.
                if ((m_DataTable.Rows.Count > 0) && (m_SqlConnection != null))
                {
                    // The bulk copy joins the open transaction, so its rows commit or roll back
                    // together with the caller's other work.
                    if (((SQLDBConnect)m_Connection).TransactionInProgress)
                        bulkCopy = new SqlBulkCopy(m_SqlConnection, SqlBulkCopyOptions.Default, ((SQLDBConnect)m_Connection).Transaction);
                    else
                        bulkCopy = new SqlBulkCopy(m_SqlConnection);

                    bulkCopy.DestinationTableName = m_tableName;
                    // The batch size equals the row count, so all buffered rows go to the server
                    // in one batch.
                    bulkCopy.BatchSize = m_DataTable.Rows.Count;
                    // With no column mappings, SqlBulkCopy matches Column0, Column1 and so on to
                    // the table's columns by position. This is why the column count is checked
                    // against the table in Initialize.
                    bulkCopy.WriteToServer(m_DataTable);
                }
            }
            catch (Exception e)
            {
                m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                returnValue = FALSE;
            }
            finally
            {
                if (bulkCopy != null)
                    bulkCopy.Close();
                // Rows are cleared even when the copy fails, so a failed Flush discards the
                // buffered rows and the caller must add them again.
                ClearBuffer();
            }

            return returnValue;
        }

        /// <summary>
        /// p_columnPosition is used as the number of columns, and p_inputDataType must be an Int32
        /// array holding at least that many type codes. A different array type fails at the cast,
        /// before any other check.
        /// </summary>
        public Int32 Initialize(string p_statement, ref Int32 p_columnPosition, ref Object p_inputDataType, ref Int32 p_dataLength)
        {
            Int32 returnValue = TRUE;

            m_ColumnCount = p_columnPosition;
            Int32[] inputDataType = new Int32[p_columnPosition];
            Int32 i;
            Int32[] tempDataType = (Int32[])p_inputDataType;
            for (i = 0; i < p_columnPosition; i++)
            {
                inputDataType[i] = Convert.ToInt32(tempDataType[i]);
            }

            // A column count of 0 or less, or a missing Connection, returns 1 and creates no
            // buffer.
            if ((m_ColumnCount > 0) && (Connection != null))
            {
                String l_tableName = FilterTableFromSqlStatement(p_statement);

                if (!String.IsNullOrEmpty(l_tableName))
                {
                    // Refused while the connection already has an open DataReader, because the
                    // schema query below runs on that same connection.
                    if (!((SQLDBConnect)m_Connection).IsOpenCursor)
                    {
                        // The table name is stored before the column check, so it changes even
                        // when Initialize then fails.
                        m_tableName = l_tableName;

                        if (!IsColumnCountOk(l_tableName))
                        {
                            returnValue = FALSE;
                            throw new ArgumentException(LastErrorMessage);
                        }

                        // Get database connection
                        try
                        {
                           m_SqlConnection = ((SQLDBConnect)this.m_Connection).Connection;
                        }
                        catch (Exception e)
                        {
                            returnValue = FALSE;
                            m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                        }
                    }
                    else
                    {
                        returnValue = FALSE;
                        throw new SystemException("SQLDBBulkInsert::Initialize - There is already an open DataReader associated with current opened connection.");
                    }

                    // Create dataTable
                    m_DataTable = new DataTable();

                    // Buffer columns are named Column0, Column1 and so on, one per type code. An
                    // unknown code leaves the column at the DataTable default type, String.
                    for (i = 0; i < inputDataType.Length; i++)
                    {
                        switch (inputDataType[i])
                        {
                            case 1:  //MTYPE_INTEGER
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                m_DataTable.Columns[i].DataType = typeof(Int32);
                                break;

                            case 2: //MTYPE_TEXT
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                m_DataTable.Columns[i].DataType = typeof(String);
                                break;

                            case 3: //MTYPE_DOUBLE
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                m_DataTable.Columns[i].DataType = typeof(Double);
                                break;

                            case 4: //MTYPE_DATE
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                m_DataTable.Columns[i].DataType = typeof(DateTime);
                                break;

                            case 5: // MTYPE_BSTRING
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                m_DataTable.Columns[i].DataType = typeof(String);
                                break;

                            default:
                                m_DataTable.Columns.Add();
                                m_DataTable.Columns[i].ColumnName = "Column" + i.ToString();
                                break;
                        }
                    }
                }
                else
                {
                    returnValue = FALSE;
                }
            }
            else
            {
                returnValue = FALSE;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the word that follows the first INTO, matched in any case, up to the next space
        /// or opening parenthesis.
        /// For example, "insert into PIPE_RUN (A, B) values (...)" gives "PIPE_RUN". A statement
        /// with no INTO, or with nothing after the table name, gives an empty string, and
        /// Initialize then fails.
        /// </summary>
        private String FilterTableFromSqlStatement(String p_statement)
        {
            String functionReturn = "";
            String retStr = "";
            Int32 index = 0;

            retStr = p_statement;
            index = retStr.ToUpper().IndexOf("INTO");

            if (index >= 0)
            {
                // Removing "INTO"
                index = index + 4;
                retStr = retStr.Substring(index).Trim();

                // Get table name
                index = retStr.IndexOfAny(new char[] { ' ', '(' });

                if (index >= 0)
                {
                    functionReturn = retStr.Substring(0, index);
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Compares the table's column count with m_ColumnCount without fetching any data.
        /// SchemaOnly returns only column metadata, and GetSchemaTable has one row per column. For
        /// a table with 5 columns and a declared count of 4, it returns false and sets the mismatch
        /// message, which Initialize then throws.
        /// </summary>
        private Boolean IsColumnCountOk(String p_tableName)
        {
            Boolean functionReturn = false;
            SqlCommand l_Command = null;
            SqlDataReader l_Reader = null;
            DataTable l_tableSchema = null;

            try
            {
                l_Command = new SqlCommand();
                l_Command.Connection = ((SQLDBConnect)m_Connection).Connection;

                // The command carries the open transaction, because a command on a connection with
                // a pending transaction must be enlisted in it.
                if (((SQLDBConnect)m_Connection).TransactionInProgress)
                {
                    l_Command.Transaction = ((SQLDBConnect)m_Connection).Transaction;
                }

                l_Command.CommandText = "SELECT * FROM " + p_tableName;

                l_Reader = l_Command.ExecuteReader(CommandBehavior.SchemaOnly);

                l_tableSchema = l_Reader.GetSchemaTable();

                functionReturn = (l_tableSchema.Rows.Count == m_ColumnCount);

                if (!functionReturn)
                {
                    LastErrorMessage = "Column count does not match the number of columns of the table " + p_tableName;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an unknown table, counts as a mismatch, and the exception
                // text becomes the message.
                this.LastErrorMessage = e.Message;
                functionReturn = false;
            }
            finally
            {
                // Releases the schema table, the reader and the command on every path, so the
                // connection has no open reader left when the bulk copy later uses it.
                if (l_tableSchema != null)
                    l_tableSchema.Dispose();
                l_Command.Cancel();
                if (l_Reader != null)
                {
                    l_Reader.Close();
                    l_Reader = null;
                }
                l_Command.Dispose();
                l_Command = null;
            }

            return functionReturn;
        }
    }
}
