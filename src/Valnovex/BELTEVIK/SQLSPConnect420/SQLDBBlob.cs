/*
 * Copies binary data between a file on disk and a column of one table row, in either direction,
 * using the SQL connection of the assigned IDBConnection. Each method casts Connection to
 * SQLDBConnect, so Connection must be set to that type before any copy, and the connection's
 * transaction is attached whenever one is in progress. The row is chosen by a condition column and
 * a value. The value goes in as a SQL parameter, while the table and column names are pasted into
 * the query text. Methods return 0 on success and 1 on failure, with the reason kept in
 * LastErrorMessage.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;
using InteropISPConnect;
using System.IO;
using System.Data;

namespace Valnovex.BELTEVIK.SQLSPConnect420
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("717593E4-AA7B-4A2D-9FDB-47C1EA9E7F10")]
    [ComDefaultInterface(typeof(IBlob))]
    public class SQLDBBlob : IBlob
    {
        /// <summary>
        /// The names are the reverse of the values: FALSE (1) is what every method returns on
        /// failure and TRUE (0) on success.
        /// </summary>
        private const Int32 FALSE = 1;
        private const Int32 TRUE = 0;
        private IDBConnection m_Connection;
        private string m_LastErrorMessage;

        public SQLDBBlob()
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

        public string LastErrorMessage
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
        /// Fixes the condition column to SP_ID, so the row is selected by SP_ID = p_SPID.
        /// </summary>
        public Int32 CopyBlobToFile(string p_fileName, string p_tableName, string p_blobColumnName, string p_SPID)
        {
            Int32 functionReturn = TRUE;

            functionReturn = CopyBlobToFileEx(p_fileName, p_tableName, p_blobColumnName, "SP_ID", p_SPID);

            return functionReturn;
        }

        /// <summary>
        /// Writes the blob column of the first row that matches the condition into p_fileName. It
        /// also returns 0 when no row matches, and in that case no file is opened or written.
        /// </summary>
        public Int32 CopyBlobToFileEx(string p_fileName, string p_tableName, string p_blobColumnName, string p_conditionColumnName, string p_conditionValue)
        {
            Int32 functionReturn = TRUE;

            StringBuilder l_sqlString = new StringBuilder();

            SqlDataReader l_sqlReader = null;
            FileStream l_fileStream = null;
            BinaryWriter l_writer = null;
            Int32 l_buffersize = 32768;
            Byte[] outByte = new Byte[l_buffersize];
            long l_retval;
            long l_startIndex = 0;

            // A null or empty condition value is refused before any query runs, so the query can
            // never run without a WHERE value.
            if (string.IsNullOrEmpty(p_conditionValue))
            {
                m_LastErrorMessage = "No Condition supplied for this query";

                return FALSE;
            }

            // The blob column is the only column selected, so it is always ordinal 0 in the
            // GetBytes calls below.
            l_sqlString.AppendFormat("SELECT {0} FROM {1} ", p_blobColumnName, p_tableName);

            l_sqlString.AppendFormat(" WHERE {0} = @conditionValue", p_conditionColumnName);

            try
            {
                SqlCommand l_sqlCommand = new SqlCommand(l_sqlString.ToString(), ((SQLDBConnect)Connection).Connection);
                l_sqlCommand.Parameters.AddWithValue("@conditionValue", p_conditionValue);

                if (((SQLDBConnect)Connection).TransactionInProgress)
                {
                    l_sqlCommand.Transaction = ((SQLDBConnect)Connection).Transaction;
                }

                // SequentialAccess streams the column instead of loading the whole row into
                // memory. That is why the data is pulled with GetBytes at ever increasing offsets
                // rather than read in one call.
                l_sqlReader = l_sqlCommand.ExecuteReader(CommandBehavior.SequentialAccess);

                if (l_sqlReader.Read() == true)
                {
                    l_fileStream = new FileStream(p_fileName, FileMode.Create, FileAccess.Write);
                    l_writer = new BinaryWriter(l_fileStream);
                    l_startIndex = 0;

                    // For a 70000-byte blob and the 32768-byte buffer, the reads return 32768 and
                    // 32768, which are written whole. The next read returns 4464, which ends the
                    // loop and is written by the partial write below. A blob of exactly 65536
                    // bytes ends with a read of 0, and nothing more is written.
                    l_retval = l_sqlReader.GetBytes(0, l_startIndex, outByte, 0, l_buffersize);
                    //  Read bytes into outByte[] and retain the number of bytes returned.
                    while (l_retval == l_buffersize)
                    {
                        l_writer.Write(outByte);
                        l_writer.Flush();

                        // Reposition start index to end of last buffer and fill buffer.
                        l_startIndex += l_buffersize;
                        l_retval = l_sqlReader.GetBytes(0, l_startIndex, outByte, 0, l_buffersize);
                    }

                    // Write the remaining buffer.
                    if (l_retval > 0l)
                    {
                        l_writer.Write(outByte, 0, (int)l_retval);
                        l_writer.Flush();
                    }

                    // Close the output file.
                    l_writer.Close();
                    l_fileStream.Close();
                }
            }
            catch (Exception e)
            {
                // CheckSQLerr turns the exception into the text kept in LastErrorMessage. Any
                // failure, including a file error, makes the method return 1.
                m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                functionReturn = FALSE;

                if (l_sqlReader != null)
                {
                    if (!l_sqlReader.IsClosed)
                    { 
                        l_sqlReader.Close();
                    }
                }
            }
            finally
            {
                // Runs on every path, so the reader is closed before the connection is used again;
                // the catch block may already have closed it.
                if (l_sqlReader != null)
                {
                    l_sqlReader.Close();
                }

                if (l_writer != null)
                {
                    l_writer.Close();
                }

                if (l_fileStream != null)
                {
                    l_fileStream.Close();
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Uses the same SP_ID shortcut as CopyBlobToFile.
        /// </summary>
        public Int32 CopyFileToBlob(string p_fileName, string p_tableName, string p_blobColumnName, string p_SPID)
        {
            Int32 functionReturn = TRUE;

            functionReturn = CopyFileToBlobEx(p_fileName, p_tableName, p_blobColumnName, "SP_ID", p_SPID);

            return functionReturn;
        }

        /// <summary>
        /// Reads the whole file into memory and then replaces the blob column of the first matching
        /// row. The change is saved through a DataSet and a SqlDataAdapter update instead of a
        /// hand-written UPDATE statement.
        /// </summary>
        public Int32 CopyFileToBlobEx(string p_fileName, string p_tableName, string p_blobColumnName, string p_conditionColumnName, string p_conditionValue)
        {
            Int32 functionReturn = TRUE;

            // Create StringBuilder instance
            SqlDataAdapter dataAdap = null;
            DataSet objData = new DataSet("TheData");
            StringBuilder sqlString = new StringBuilder();

            MemoryStream memStream = null;
            Byte[] bytes = new Byte[32768];


            if (string.IsNullOrEmpty(p_conditionValue))
            {
                m_LastErrorMessage = "No Condition supplied for this query";

                return FALSE;
            }

            // Build the sql string
            sqlString.AppendFormat("SELECT * FROM {0} ", p_tableName);
            sqlString.AppendFormat(" WHERE {0} = @conditionValue", p_conditionColumnName);

            // Make a connection to database
            try
            {
                dataAdap = new SqlDataAdapter(sqlString.ToString(), ((SQLDBConnect)Connection).Connection);
                dataAdap.SelectCommand.Parameters.AddWithValue("@conditionValue", p_conditionValue);
                if (((SQLDBConnect)Connection).TransactionInProgress)
                {
                    dataAdap.SelectCommand.Transaction = ((SQLDBConnect)Connection).Transaction;
                }
                
                // The command builder generates the UPDATE from this SELECT when Update runs, and
                // it needs the table's key information to do that.
                SqlCommandBuilder builder = new SqlCommandBuilder(dataAdap);
            }
            catch (Exception e)
            {
                m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);

                return FALSE;
            }

            // AddWithKey makes Fill load the primary key, which the generated UPDATE uses to find
            // the row again.
            dataAdap.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            // Read the file into a stream
            FileStream fileStream = null;
            BinaryWriter writer;
            Int32 bytesRead;
            try
            {
                fileStream = new FileStream(p_fileName, FileMode.Open, FileAccess.Read);
                memStream = new MemoryStream();
                writer = new BinaryWriter(memStream);
                // Copies the file into memStream in 32768-byte chunks. Only bytesRead bytes of
                // each chunk are written, so the last, shorter chunk adds no leftover bytes from
                // the previous read.
                while ((bytesRead = fileStream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    writer.Write(bytes, 0, bytesRead);
                    writer.Flush();
                }

                writer.Flush();
                writer.Close();
                // ToArray below still works after the memory stream is closed, so closing it here
                // loses no data.
                memStream.Close();
            }
            catch (Exception e)
            {
                m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                functionReturn = FALSE;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }

            // Create dataset and data table
            if (functionReturn == TRUE)
            {

                // Skipped when reading the file failed, so a partial file is never stored.
                try
                {
                    dataAdap.Fill(objData, "theData");
                    // Only the first row is changed. If no row matches, Rows[0] throws; the catch
                    // reports the error and the method returns 1.
                    objData.Tables["theData"].Rows[0][p_blobColumnName] = memStream.ToArray();
                    dataAdap.Update(objData, "theData");
                }
                catch (Exception e)
                {
                    m_LastErrorMessage = ((SQLDBConnect)Connection).CheckSQLerr(e);
                    functionReturn = FALSE;
                }
            }

            return functionReturn;
        }
    }
}
