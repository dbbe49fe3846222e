/*
 * Runs a parameterized query and hands its rows to a COM caller one row per call. Initialize
 * stores the statement and the number of bind values. GetResults releases any earlier reader and
 * command, binds that many values by position, executes the query and records which result columns
 * the connection helper flags as long or float types. GetNextRow then reads one row per call and
 * converts flagged columns to Int32 or Double. Reaching the end of data, or any failure, releases
 * the reader and command, so GetResults must be called again before more rows can be read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;

using Oracle.DataAccess.Client;

namespace Valnovex.BELTEVIK.ORASPConnect420
{
    [Guid("144DA3C5-2010-4AE3-A5F6-CE44AAB12241")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(InteropISPConnect.IBulkCursor))] 
    public class ORADBBulkCursor : InteropISPConnect.IBulkCursor, IDisposable
    {
        #region Constants

        private const int FALSE = 1;
        private const int TRUE = 0;

        /// <summary>
        /// Rows per fetch round trip; GetResults sets the reader's fetch buffer to the command's
        /// row size times this number.
        /// </summary>
        private const int DEFUALT_RECORDS_TO_FETCH = 100;

        #endregion

        #region Data

        private Boolean m_disposed;

        private InteropISPConnect.IDBConnection m_connection;

        private String m_lastErrorMessage;

        /// <summary>
        /// How many entries of the bind array GetResults uses; Initialize requires at least one.
        /// </summary>
        private int m_bindColumnsCount;
        private int m_recordsToFetch;
        private String m_sql;

        OracleCommand m_command;
        OracleDataReader m_reader;

        /// <summary>
        /// Per-column flags from GetResults, indexed like the reader's fields; they are dropped
        /// whenever the reader is released.
        /// </summary>
        Boolean[] m_longFlags;
        Boolean[] m_floatFlags;

        /// <summary>
        /// Counts GetResults calls over the life of the object and chooses the log format; it is
        /// never reset.
        /// </summary>
        private Int32 m_queryCount;

        #endregion

        #region Constructor Destructor

        public ORADBBulkCursor()
        {
            m_connection = null;
            m_lastErrorMessage = "";

            m_bindColumnsCount = 0;
            m_recordsToFetch = 1;
            m_sql = "";
            m_command = null;
            m_reader = null;
            m_longFlags = null;
            m_floatFlags = null;

            m_queryCount = 0;
        }
    
        ~ORADBBulkCursor()
        {
            Dispose(false);
        }

        #endregion

        #region Properties

        public InteropISPConnect.IDBConnection Connection
        {
            get { return m_connection;}
            set { m_connection = value;}
        }

        public string LastErrorMessage
        {
            get { return m_lastErrorMessage; }
            set { m_lastErrorMessage = value; }
        }

        #endregion

        #region Methods

        // return with p_data containing the column data in an one dimensional
        // object array.  The number of columns generated is determined when
        // iniitalizing and executing the query
        public Int32 GetNextRow(out object p_data)
        {
            // Returns 1 with p_data null when no query is open. At end of data it returns 1 with
            // an empty LastErrorMessage and p_data left as an array of nulls sized to the column
            // count. On a read error it also returns 1, but with the message set, so callers tell
            // the two cases apart by the message.
            int returnValue = 1;
            int i = 0;

            int numColumns = 0;
      	    List<object> newRow;
      	    object value;

    	    p_data = null;

            if (m_reader != null)
            {
                // Set up array based on how many columns
                numColumns = m_reader.FieldCount;
                p_data = (numColumns > 0) ? new object[numColumns] : null;

                // read from the reader
                if (m_reader.Read())
        	    {
                    try
                    {
                        // Add all of the columns that were read to 
            	        // the p_data object
                        newRow = new List<object>();
                        for (i = 0; i < numColumns; i++)
                        {
          		            value = m_reader.GetValue(i);
                            // DBNull values stay DBNull; only real values in flagged columns are
                            // converted.
                            if (m_longFlags[i])
                            {
            		            if (!System.Convert.IsDBNull(value))
                                    value = System.Convert.ToInt32(value);
                            }
                            else if (m_floatFlags[i])
                            {
                                if (!System.Convert.IsDBNull(value))
                                    value = System.Convert.ToDouble(value);
            		
                            }
          		            newRow.Add(value);
                        }
        	            p_data = newRow.ToArray();
        	            returnValue = 0;
                    }
                    catch (Exception exception)
                    {
                        returnValue = 1;
            	        m_lastErrorMessage = ((ORADBConnect)m_connection).CheckSQLerr(exception);

            	        // Free the Long Flags
        	            m_longFlags = null;
        	            m_floatFlags = null;

        	            // Release the Reader...
                        ReleaseReader(ref m_reader);

                        // Release the Command 
                        ReleaseCommand(ref m_command);

                        ((ORADBConnect)m_connection).LogBSTRMsg("Error: " + m_lastErrorMessage);
                    }
                }
                else
                {
                    // No results found
                    // Always ensure that the error clear on no records
                    m_lastErrorMessage = "";

                    // Free the Long Flags
                    m_longFlags = null;
                    m_floatFlags = null;

                    // Release the Reader...
                    ReleaseReader(ref m_reader);

                    // Release the Command 
                    ReleaseCommand(ref m_command);

                    // Return no data found since we are at the end of the recordset
                    returnValue = 1;
                }
            }

            return returnValue;
        }

        // returns with p_returnColumnsCount containing the number of columns in the result set.
        // bind to p_bindValues
        public Int32 GetResults(ref object p_bindValues, out Int32 p_returnColumnsCount)
        {
            // p_bindValues must be an object array with at least m_bindColumnsCount entries; extra
            // entries are ignored, and a shorter array fails with an index error and returns 1.
            Int32 returnValue = 0;
            object[] dataArray = null;
            int i = 0;

            OracleParameter oracleParameter = null;

            p_returnColumnsCount = 0;

            // Release the Long Flags
            m_longFlags = null;
            m_floatFlags = null;

            // Release the Reader...
            ReleaseReader(ref m_reader);
            
            //and release the command...
            ReleaseCommand(ref m_command);
  
            // The first 19 runs log the statement alone; from the 20th run on, each run logs it
            // with the running count, for example repeated 20 times.
            try
            {
                // Track execution
                if (++m_queryCount < 20)
                {
                    ((ORADBConnect)m_connection).LogBSTRMsg(m_sql);
                }
                else
                {
                    ((ORADBConnect)m_connection).LogBSTRMsg(m_sql + " repeated " + m_queryCount.ToString() + " times");
                }

                m_command = ((ORADBConnect)m_connection).Connection.CreateCommand();
                m_command.CommandText = m_sql;
            
                // Add bind parameters.
                dataArray = (object[])p_bindValues;
                for (i = 0; i < m_bindColumnsCount; i++)
                {
                    oracleParameter = new OracleParameter("Param" + i.ToString(), dataArray[i]);
                    oracleParameter.Direction = System.Data.ParameterDirection.Input;
                    // A null bind value is sent as DBNull so the parameter is SQL NULL.
                    if (dataArray[i] == null)
                    {
                        oracleParameter.Value = DBNull.Value;
                    }
                    m_command.Parameters.Add(oracleParameter);
                }

                // Create a data reader
                m_reader = m_command.ExecuteReader();

                // We force the buffer in .net to be in chunks of a set number of records
                m_reader.FetchSize = m_command.RowSize * DEFUALT_RECORDS_TO_FETCH;

                // Track the number of columns
                p_returnColumnsCount = m_reader.FieldCount;

                // Get flags telling which fields are Long fields--field type might not be
                // returned correctly with the long fields
                m_longFlags = ORADBConnect.TypeOfLongFields(ref m_reader);
                m_floatFlags = ORADBConnect.TypeOfFloatFields(ref m_reader);

            }
            catch (Exception exception)
            {
                // Free the Long Flags
                m_longFlags = null;
                m_floatFlags = null;
            
                // Release the Reader...
                ReleaseReader(ref m_reader);

                //and release the command...
                ReleaseCommand(ref m_command);

                // Return an error code
                m_lastErrorMessage = ((ORADBConnect)m_connection).CheckSQLerr(exception);
                returnValue = 1;

                ((ORADBConnect)m_connection).LogBSTRMsg("Error: " + m_lastErrorMessage);
            }

            return returnValue;
        }

        public Int32 Initialize(string p_statement, ref Int32 p_numOfBindColumns, 
                                      ref Int32 p_dataLength, ref Int32 p_rowBufferSizeIn)
        {
            Int32 returnValue = 0;

            // Any open query is closed before the new statement is stored, even when the bind
            // count is then rejected.
            ReleaseReader(ref m_reader);

            //and release the command...
            ReleaseCommand(ref m_command);
            
            // Ensure we have enough input
            if (p_numOfBindColumns >= 1) 
            {
                // Track input.
                m_bindColumnsCount = p_numOfBindColumns;
                // A p_rowBufferSizeIn of zero or less falls back to 100.
                m_recordsToFetch = (p_rowBufferSizeIn > 0) ? p_rowBufferSizeIn : DEFUALT_RECORDS_TO_FETCH;

                // Track the SQL
                m_sql = p_statement;
            }
            else
            {
                // A bind count below 1 returns 1 and keeps the previous statement and settings.
                returnValue = 1;
            }

            return returnValue;
        }

        /// <summary>
        /// Closes the reader if it is still open, disposes it and clears the caller's field through
        /// the ref parameter.
        /// </summary>
        private void ReleaseReader(ref OracleDataReader p_reader)
        {
            // Release the Reader...
            if (p_reader != null)
            {
                if (p_reader.IsClosed == false)
                {
                    p_reader.Close();
                }

                p_reader.Dispose();
                p_reader = null;
            }
        }

        /// <summary>
        /// Disposes each parameter and then the command, and nulls the field passed by reference so
        /// later calls see no command.
        /// </summary>
        private void ReleaseCommand(ref OracleCommand p_cmd)
        {
            // Release the Command
            if (p_cmd != null)
            {
                if (p_cmd.Parameters.Count > 0)
                {
                    // Dispose of the parameters
                    OracleParameterCollection paramCollection = p_cmd.Parameters;
                    foreach (OracleParameter param in paramCollection)
                    {
                        param.Dispose();
                    }
                }
                // Dispose of the command
                p_cmd.Dispose();
                p_cmd = null;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
  
        /// <summary>
        /// Runs only once. Both paths drop the connection reference, but only an explicit Dispose
        /// releases the reader and command, because a finalizer must not touch other managed objects.
        /// </summary>
        protected virtual void Dispose(bool p_disposing)
        {
            if (m_disposed == false)
            {
                // Remove the Connection Pointer here
                m_connection = null;

                if (p_disposing == true)
                {
                    // Get rid of managed resources
                    ReleaseReader(ref m_reader);
                    ReleaseCommand(ref m_command);
                }

                m_disposed = true;
            }
        }

        #endregion
    }
}
