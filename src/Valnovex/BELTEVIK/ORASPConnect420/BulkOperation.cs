/*
 * Buffers rows of column values supplied through COM and writes them to Oracle in one array-bound
 * execution of a single statement. Initialize fixes the statement, the column count and a type
 * code per column, and empties the buffer. AddRow appends a copy of each row. Flush pivots the
 * rows into one array per column, binds each array as a parameter, runs the statement once for all
 * rows and empties the buffer whatever the outcome. Subclasses hook in through PreFlush before
 * execution and PostFlush after it, and both still see the buffered rows. Methods return 0 for
 * success and 1 for failure and keep the error text for the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Oracle.DataAccess.Client;

namespace Valnovex.BELTEVIK.ORASPConnect420
{
    public abstract class BulkOperation
    {
        #region Constants

        /// <summary>
        /// Status codes returned by the methods here: 0 on success and 1 on failure, with the
        /// failure text kept in m_lastErrorMessage.
        /// </summary>
        private const int S_OK = 0;
        private const int E_FAIL = 1;

        #endregion Constants

        #region Data

        private InteropISPConnect.IDBConnection m_connection;
        private string m_lastErrorMessage;
        private string m_sql;
        private int m_columnCount;
        /// <summary>
        /// One type code per column, each from 1 to 5 after a successful Initialize; Flush maps 1
        /// to Int32, 2 to Raw, 3 to Decimal, 4 to Date and 5 to Varchar2.
        /// </summary>
        private int[] m_columnTypes;
        /// <summary>
        /// Buffered rows, each an object array in column order; they are copies, so a caller
        /// changing its own array after AddRow does not alter the buffer.
        /// </summary>
        private List<object[]> m_values;
        private string m_debugID;

        #endregion

        #region Constructor/Destructor

        protected BulkOperation()
        {
            m_connection = null;
            m_lastErrorMessage = null;
            m_sql = "";
            m_columnCount = 0;
            m_columnTypes = null;
            m_values = new List<object[]>();
            m_debugID = System.Guid.NewGuid().ToString();
        }

        ~BulkOperation()
        {
            m_connection = null;
        }

        #endregion

        #region Properties

        protected int ColumnCount
        {
            get { return m_columnCount; }
            set { m_columnCount = value; }
        }

        protected InteropISPConnect.IDBConnection Conn
        {
            get { return m_connection; }
            set { m_connection = value; }
        }

        protected string DebugID
        {
            get { return m_debugID; }
            set { m_debugID = value; }
        }

        protected string LastErrMsg
        {
            get { return m_lastErrorMessage; }
            set { m_lastErrorMessage = value; }
        }

        protected string SqlStatement 
        {
            get { return m_sql; }
            set { m_sql = value; }
        }

        protected List<object[]> Values
        {
            get { return m_values; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null or zero-length row is skipped and still returns S_OK, while an argument that is
        /// not an object array fails the cast and returns E_FAIL. Row length is not checked here:
        /// extra values are ignored at Flush, and a row shorter than the column count makes Flush
        /// fail.
        /// </summary>
        protected int AddRow(object p_data)
        {
            int returnValue = S_OK;

            try
            {
                // Ensure we have data to add and that it 
                // contains the exepected number of columns
                if ((p_data!=null) && 
                    (((object[])p_data).Length > 0))
                {
                    // Copies the caller's values into a new array so the buffer keeps its own row.
                    Array arr = Array.CreateInstance(typeof(object),((object[])p_data).Length);
                    ((object[])p_data).CopyTo(arr,0);
                    m_values.Add((object[])arr);
                }
            }
            catch (Exception exception)
            {
                // Save the Error Message
                returnValue = E_FAIL;
                m_lastErrorMessage = exception.Message;
            }
        
            return returnValue;
        }

        protected int ClearBuffer()
        {
            m_values.Clear();

            return S_OK;
        }

        protected int Flush()
        {
            int returnValue = S_OK;
            int affectedRows = 0;
            List<object[]> arrayValues = null;
            int i = 0;
            int j = 0;
            OracleCommand cmd = null;

            // Only flush if there are values
            affectedRows = m_values.Count;
            // With an empty buffer nothing is executed and S_OK is returned.
            if (affectedRows > 0)
            {
                try
                {
                    // Capture the Connection
                    cmd = new OracleCommand();
                    cmd.AddToStatementCache = false;
                    cmd.CommandText = m_sql;
            	    // Runs on the underlying Oracle connection of the ORADBConnect; setting
            	    // ArrayBindCount to the buffered row count makes one execution cover every
            	    // row.
            	    cmd.Connection = ((ORADBConnect) m_connection).Connection;
                    cmd.ArrayBindCount = affectedRows;

                    arrayValues = new List<object[]>();
                    // Builds one array per column, each as long as the row count; for two columns
                    // and rows [a,b], [c,d], [e,f] the result is [a,c,e] and [b,d,f], which is the
                    // layout array binding expects.
                    for (i=0;i<m_columnCount;i++)
                    {
                        arrayValues.Add(new object[affectedRows]);
                    }

                    j = 0;
                    foreach(object[] ins in m_values)
                    {
                        // Loop through the records in m_value
                        for (i=0;i<m_columnCount;i++)
                        {
                            // Add it to the OracleParameter array in the correct column array and row array position
                            object[] outData = arrayValues[i];
                            outData[j] = ins[i];
                            // Null values become DBNull so Oracle receives SQL NULL for that row.
                            if (outData[j] == null)
                            {
                                outData[j] = DBNull.Value;
                            }
                        }
                        j++;
                    }

                    // Assign the OracleParameter array to the OracleCommand object parameters
                    // Note: This is where we set the direction also
                    for (i=0;i<m_columnCount;i++)
                    {
                        OracleDbType oracleType;
                        switch (m_columnTypes[i])
                        {
                            case 1 :
                                oracleType = OracleDbType.Int32;
                                break;
                            case 2 :
                                oracleType = OracleDbType.Raw;
                                break;
                            case 3 :
                                oracleType = OracleDbType.Decimal;
                                break;
                            case 4 :
                                oracleType = OracleDbType.Date;
                                break;
                            case 5 :
                                oracleType = OracleDbType.Varchar2;
                                break;
                            default:
                                oracleType = OracleDbType.Raw;
                                break;
                        }
		                // Parameters are bound by position as Param0, Param1 and so on, so the
		                // statement's placeholders must appear in column order.
		                cmd.Parameters.Add("Param"+i.ToString(), oracleType, (object)arrayValues[i], System.Data.ParameterDirection.Input);
                    }

                    // A non-zero PreFlush result skips execution and is returned unchanged;
                    // PostFlush receives the total rows affected across all array elements, and
                    // its result becomes Flush's result.
                    returnValue = PreFlush(cmd);
                    if (returnValue == S_OK)
                    {
                        int affectedRowTotal = 0;
                        affectedRowTotal = cmd.ExecuteNonQuery();

                        // PostFlush runs before the finally block empties the buffer, so Values
                        // still holds this batch there; the buffer is also emptied when execution
                        // fails, so failed rows must be added again.
                        returnValue = PostFlush(cmd, affectedRowTotal);
                    }
                }
                catch (Exception exception)
                {
                    // Save the Error Message
                    returnValue = E_FAIL;
                    // CheckSQLerr turns the exception into message text, which is then logged
                    // together with the statement.
                    m_lastErrorMessage = ((ORADBConnect)m_connection).CheckSQLerr(exception);

                    ((ORADBConnect)m_connection).LogBSTRMsg("Error: (" + cmd.CommandText + ") - " + m_lastErrorMessage);
                }
                finally
                {
                    // Release the m_values collection
                    ClearBuffer();
    
                    // Release the command
                    ORADBConnect.ReleaseCommand(ref cmd);
                }
            }
        
            // Return an error code
            return returnValue;
        }

        /// <summary>
        /// Empties the buffer first, so rows added before a new Initialize are dropped. A column
        /// count of zero or less, or a null type array, returns E_FAIL and keeps the previous
        /// statement and columns. Otherwise the statement and count are replaced before the types
        /// are checked, so they stay replaced even when an ArgumentException follows.
        /// </summary>
        protected int Initialize(string p_statement, int p_numOfColumns, int[] p_columnType)
        {
            int returnValue = S_OK;

            // Always clear the buffer on a new query
            ClearBuffer();

            // Ensure we have data to add and that it 
            // contains the exepected number of columns
            if ((p_numOfColumns > 0) && (p_columnType != null))
            {
                // SQL Statement
                m_sql = p_statement;

                // Number of Columns In SQL
                m_columnCount = p_numOfColumns;
                m_columnTypes = new int[m_columnCount];
                // A type array longer than the column count makes CopyTo throw ArgumentException;
                // a shorter one leaves trailing zeros that fail the range check below, which also
                // raises ArgumentException.
                p_columnType.CopyTo(m_columnTypes, 0);
                // Ensure we have defined each Column of data
                for (int tmpCounter = 0; tmpCounter < m_columnCount; tmpCounter++)
                {
                    if ((m_columnTypes[tmpCounter] < 1) ||
                        (m_columnTypes[tmpCounter] > 5))
                    {
                        returnValue = E_FAIL;
                        // Throws instead of returning, so an invalid type code reaches the caller
                        // as an ArgumentException.
                        throw new ArgumentException("Illegal Column Type");
                    }
                }
            }
            else
            {
                returnValue = E_FAIL;
            }
        
            // Return an error code
            return returnValue;
        }

        /// <summary>
        /// Hooks for subclasses: PreFlush can adjust the command's parameters before execution and
        /// PostFlush can check the result; both default to S_OK.
        /// </summary>
        protected virtual int PreFlush(OracleCommand p_dbCommand)
        {
            return S_OK;
        }

        protected virtual int PostFlush(OracleCommand p_dbCommand, int p_affectedRows)
        {
            return S_OK;
        }

        #endregion
    }
}
