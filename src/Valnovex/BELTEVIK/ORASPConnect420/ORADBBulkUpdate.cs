/*
 * Exposes the buffered array-bound update to COM and can check, row by row, that each update took
 * effect. When Initialize asks for the check, PreFlush turns the last bound column into an output
 * parameter that the statement fills for each row. PostFlush reads that array after execution. If
 * a row reports zero while fewer rows were affected than were buffered, it returns a distinct code
 * and a message naming the statement and that row's values.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace Valnovex.BELTEVIK.ORASPConnect420
{
    [Guid("B553AF21-7C5B-47DA-85D0-B847F76CE19B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(InteropISPConnect.IBulkUpdate))] 
    public class ORADBBulkUpdate : BulkOperation, InteropISPConnect.IBulkUpdate
                                {
                #region Constants

                        const int S_OK = 0;
                        const int E_FAIL = 1;
                        /// <summary>
                        /// Returned by PostFlush when a row check fails, so it stays distinct from
                        /// E_FAIL.
                        /// </summary>
                        const UInt32 ACCESS_DENIED = 0x80000009;

                #endregion

                #region Data

                        /// <summary>
                        /// Set by Initialize; when it is false, PreFlush and PostFlush do nothing.
                        /// </summary>
                        private Boolean m_checkUpdateCount; 
                        
                #endregion

                #region Constructor/Destructor

                        public ORADBBulkUpdate()
                        {
                                 m_checkUpdateCount = false;
                        }

                #endregion

                #region ICommon Members

                        public InteropISPConnect.IDBConnection Connection
                        {
                                get { return Conn ; }
                                set { Conn = value; }
                        }

        public string LastErrorMessage
        {
            get{return LastErrMsg;}
            set{LastErrMsg = value;}
        }

        #endregion

        #region IBulkUpdate Members

        public Int32 AddRow(ref object p_data)
        {
            // Called without ref, so it resolves to BulkOperation's AddRow(object).
            return AddRow(p_data);
        }

        public Int32 ClearBuffer()
        {
            return base.ClearBuffer();
        }

        public Int32 Flush()
        {
            return base.Flush();
        }

        public Int32 Initialize(string p_statement, Boolean p_checkUpdateCount, 
                             ref int p_numOfColumns, ref Int32 p_dataLength, ref object p_inputDataType)
        {
            int returnValue = S_OK;

            // Ensure that the call isn't to insert a blank row
            if (p_numOfColumns > 0)
            {
                try
                {
                    ((ORADBConnect)Conn).LogBSTRMsg(p_statement);

                    // Stored before the shared setup, so the flag stays set even if that setup
                    // fails or throws.
                    m_checkUpdateCount = p_checkUpdateCount;

                    returnValue = Initialize(p_statement, p_numOfColumns, (int[])p_inputDataType);
                }
                catch (ArgumentException exception)
                {
                    LastErrorMessage = exception.Message;
                    // Invalid column types are rethrown after the message is saved; unlike other
                    // failures, they are not returned as E_FAIL.
                    throw;
                }
                catch (Exception exception)
                {
                    // Default the return value
                    returnValue = E_FAIL;

                    // Save the Error Message
                    LastErrorMessage = exception.Message;
                }
            }
            else
            {
                // Default the return value
                ((ORADBConnect)Conn).LogBSTRMsg("Warning: No binds");
                returnValue = E_FAIL;
            }

            return returnValue;
        }


        #endregion

        #region Overrides
        protected override int PreFlush(OracleCommand p_dbCommand)
        {
            int returnValue = S_OK;
            OracleParameter npuf = null;

            // If we are expecting to check the number of rows that are updated
            if ((m_checkUpdateCount == true) && (p_dbCommand != null))
            {
                try
                {
                    // Set the direction to output for the "bool" field
                    // No need to specify size, because # of records is FIXED, i.e. known in advance
                    npuf =  p_dbCommand.Parameters[ColumnCount - 1] ;
                    npuf.Direction = System.Data.ParameterDirection.Output;
                }
                catch (Exception exception)
                {
                    // Default the return value
                    returnValue = E_FAIL;
                    LastErrorMessage = exception.Message;
                }
            }

            return returnValue;
        }

        protected override int PostFlush(OracleCommand p_dbCommand, int p_affectedRows)
        {
            int returnValue = S_OK;
            OracleParameter npuf = null;
            int numOfRows = 0;
            int i = 0;

            // If we are expecting to check the number of records that are updated
            if ((m_checkUpdateCount == true) && (p_dbCommand != null))
            {
                try
                {
                    // Check the value of the "boolean" field
                    npuf =  p_dbCommand.Parameters[ColumnCount - 1] ;

                    // Values still holds this batch, because Flush empties the buffer only after
                    // PostFlush returns.
                    numOfRows = Values.Count;
                    // Loop through the UpdateCounts to ensure that affected rows = update count
                    for (i = 0 ; i < numOfRows ; i++) 
                    {
                        // Each element comes back as an OracleDecimal. A row fails only when its
                        // value is 0 and the total affected count is below the number of buffered
                        // rows; for example, with 5 rows buffered, 4 affected and the third row
                        // returning 0, the check stops at the third row.
                        if ((Int32)((OracleDecimal)(npuf.Value as Array).GetValue(i)).Value == 0 && (p_affectedRows < Values.Count))
                        {
                            // 0x80000009 is returned as a signed 32-bit code, so it differs from
                            // both S_OK and E_FAIL.
                            returnValue = (int)Convert.ToInt64(ACCESS_DENIED);
                            StringBuilder strBuilder = new StringBuilder();
                           
                            strBuilder.Append("Unable to update database. ");
                            strBuilder.Append(SqlStatement);
                            strBuilder.Append(" END STATEMENT - ID = ");
                            // The third-from-last and second-from-last columns supply the values
                            // labelled ID and UpdateCount for the failing row.
                            strBuilder.Append((p_dbCommand.Parameters[ColumnCount - 3].Value as Array).GetValue(i));
                            strBuilder.Append(" UpdateCount = ");
                            strBuilder.Append((p_dbCommand.Parameters[ColumnCount - 2].Value as Array).GetValue(i));
                            LastErrorMessage = strBuilder.ToString(); 
                            break ;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Default the return value
                    returnValue = E_FAIL;
                    // Any failure while reading the output, such as a non-decimal element or too
                    // few columns, returns E_FAIL with the message.
                    LastErrorMessage = exception.Message;
                }
            }
            return returnValue;
        }
        #endregion
    }
}
