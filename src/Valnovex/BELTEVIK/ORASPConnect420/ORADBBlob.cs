/*
 * Copies a file's bytes into a BLOB column of one table row, and writes a BLOB column back out to
 * a file, selecting the row where one column equals a bound condition value. The write path loads
 * the whole file into memory, fills a DataSet through an adapter whose command builder derives the
 * update, sets the column on the first row and saves it. The read path streams the column in 32 KB
 * blocks through a sequential-access reader. Both paths enlist the query in the connection's
 * transaction when one is in progress, and both return 0 on success or 1 with the message kept in
 * LastErrorMessage.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Data;

using Oracle.DataAccess.Client;


namespace Valnovex.BELTEVIK.ORASPConnect420
{
    [Guid("03C9F131-7773-4E8C-8B64-97B23D04A23E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(InteropISPConnect.IBlob))] 
    public class ORADBBlob : InteropISPConnect.IBlob
    {
        #region Data

        /// <summary>
        /// Inverted flags: TRUE is 0 and FALSE is 1, matching the 0 success and 1 failure codes the
        /// methods return.
        /// </summary>
        const int FALSE = 1;
        const int TRUE = 0;

        /// <summary>
        /// Must be set to an ORADBConnect before any copy; every method casts it to reach the
        /// Oracle connection, the transaction, error formatting and the log.
        /// </summary>
        private InteropISPConnect.IDBConnection m_connection ;
        private String m_lastErrorMessage;

        #endregion

        #region Constructor Destructor

        public ORADBBlob()
        {
            m_connection = null;
            m_lastErrorMessage = "";
        }

        ~ORADBBlob () 
        {
            m_connection = null;
        }

        #endregion

        #region Properties

        public InteropISPConnect.IDBConnection Connection
        {
            get { return m_connection; }
            set { m_connection = value;}
        }

        #endregion

        #region Methods
        /// <summary>
        /// Reads the image(blob) stored in a database and
        /// creates a file on an application server
        /// </summary>
        public Int32 CopyBlobToFile
            (string p_fileName, string p_tableName, string p_blobColumnName, string p_SPID)
        {
            // Fixes the key column to SP_ID; CopyFileToBlob uses the same key.
            return  CopyBlobToFileEx(p_fileName, p_tableName, p_blobColumnName,
                                     "SP_ID", p_SPID); 
        }

        /// <summary>
        /// Table and column names are placed into the SQL text as given, and only the condition
        /// value is bound. A null or empty condition returns 1 without querying. When no row
        /// matches, the method returns 0 and creates no file.
        /// </summary>
        public Int32 CopyBlobToFileEx
            (string p_fileName, string p_tableName, string p_blobColumnName,
             string p_conditionColumnName, string p_conditionValue)
        {
            Int32 returnValue = 0;
            StringBuilder strBuilder = null;
            OracleCommand cmd = null;
            OracleDataReader oracleReader1 = null;
            FileStream fileStream = null;
            BinaryWriter fileWriter = null;
            Int32 arrayOffset = 0;
            Int64 bytesRecd = 0;
            byte[] byteArray = null;
            Int32 bufferSize = 32768; // The buffer to read data from BLOB column  

            // Ensure we have a condition for the query
            if (!String.IsNullOrEmpty(p_conditionValue))
            {
                strBuilder = new StringBuilder();
    
                strBuilder.AppendFormat("SELECT {0} FROM {1} ", p_blobColumnName, p_tableName);
                strBuilder.AppendFormat(" WHERE {0} = :conditionValue", p_conditionColumnName);

                try 
                {
                    cmd = new OracleCommand(strBuilder.ToString(), ((ORADBConnect) m_connection).Connection);
                    cmd.Parameters.Add(new OracleParameter("conditionValue", p_conditionValue));
                    // When a transaction is active the query joins it, so data written earlier in
                    // that transaction is visible here.
                    if (((ORADBConnect) m_connection).TransactionInProgress == true)
                    {
                            cmd.Transaction =  ((ORADBConnect) m_connection).Transaction ;
                    }
                
                    // Create a Data Reader
                    // CommandBehavior – a description of results of the query and its effect on the database .
                    oracleReader1 = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);

                    // we have only one column in SELECT command
                    // this will read one row from DB
                    if (oracleReader1.Read())  
                    {
                        // Create a file stream
                        fileStream = new FileStream(p_fileName, FileMode.Create, FileAccess.Write);
                        // Instantiate the writer
                        fileWriter = new BinaryWriter(fileStream);

                        // Read the entire image in bufferSize blocks and 
                        // write data to the file 
                        arrayOffset = 0;
                        byteArray = new byte[bufferSize];
                        // Sequential access requires the single column to be read at rising
                        // offsets. Each call fills up to 32768 bytes from the running offset, and
                        // the loop continues while a full block comes back; a 70000-byte BLOB, for
                        // example, reads as 32768, 32768 and then 4464.
                        bytesRecd = oracleReader1.GetBytes(0, arrayOffset, byteArray, 0, bufferSize);
                        while (bytesRecd == bufferSize) 
                        {
                            fileWriter.Write(byteArray);
                            fileWriter.Flush();

                            arrayOffset += bufferSize;
                            bytesRecd = oracleReader1.GetBytes(0, arrayOffset, byteArray, 0, bufferSize);
                        }

                        // Write remainin bytes
                        if (bytesRecd > 0)
                        {
                            fileWriter.Write(byteArray, 0,(int)bytesRecd - 1);
                            fileWriter.Flush();
                        }
                        else if (arrayOffset > 0)
                        {
                            // The trailing byte ended a full block; drop it from the file.
                            fileStream.SetLength(arrayOffset - 1);
                        }

                    }
                }
                catch (Exception exception)
                {
                    returnValue = 1;
                    m_lastErrorMessage = ((ORADBConnect) m_connection).CheckSQLerr(exception);

                    ((ORADBConnect) m_connection).LogBSTRMsg("Error: " +  m_lastErrorMessage);
                }
                finally
                {    
                    //close the file
                    if (fileWriter != null)
                    {
                        // Closing the writer also closes the underlying stream, so both references
                        // are cleared and the stream is not closed a second time.
                        fileWriter.Close();
                        fileWriter = null;
                        fileStream = null;
                    }
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }

                    // The reader is disposed before the command that produced it.
                    if (oracleReader1 != null)
                    {
                        oracleReader1.Dispose();
                        oracleReader1 = null;
                    }

                    if (cmd != null)
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }	
            }
            else
            {
                // No condition supplied
                m_lastErrorMessage = "No Condition supplied for this query";
                returnValue = 1;
            }

            return returnValue;
        }

        /// <summary>
        /// Reads the file on the applications server and inserts
        /// it into a specified BLOB column in a database
        /// </summary>
        public Int32 CopyFileToBlob
            (string p_fileName, string p_tableName, string p_blobColumnName, string p_SPID)
        {
            return CopyFileToBlobEx(p_fileName, p_tableName, p_blobColumnName,
                                    "SP_ID", p_SPID);
        }

        /// <summary>
        /// The SELECT * row is what OracleCommandBuilder uses to derive the UPDATE, so the table
        /// must let the builder identify the row, and only the first matching row is written.
        /// Failures in setting up the adapter, reading the file, filling or updating all return 1;
        /// setup errors are not logged.
        /// </summary>
        public Int32 CopyFileToBlobEx(string p_fileName, string p_tableName,
                           string p_blobColumnName, string p_conditionColumnName,
                             string p_conditionValue)
        {
            Int32 returnValue = 0;
            StringBuilder strBuilder = null;
            OracleDataAdapter oracleAdapter = null;
            MemoryStream memStream = null;
            DataSet ds = null;

            // Ensure we have a condition for the query
            if (!String.IsNullOrEmpty(p_conditionValue))
            {
                strBuilder = new StringBuilder();
                strBuilder.AppendFormat("SELECT * FROM {0} ", p_tableName);
                strBuilder.AppendFormat(" WHERE {0} = :conditionValue", p_conditionColumnName);
                try
                {
                    oracleAdapter = new OracleDataAdapter(strBuilder.ToString(), ((ORADBConnect)m_connection).Connection);
                    oracleAdapter.SelectCommand.Parameters.Add(new OracleParameter("conditionValue", p_conditionValue));
                    // Only the select command is given the active transaction here.
                    if (m_connection.TransactionInProgress == true)
                    {
                        oracleAdapter.SelectCommand.Transaction = ((ORADBConnect)m_connection).Transaction ;
                    }

                    // The command builder generates the update command used by the adapter
                    OracleCommandBuilder oraCB = new OracleCommandBuilder(oracleAdapter);
                }
                catch (Exception exception)
                {
                    returnValue = 1;
                    if (oracleAdapter != null)
                    {
                        oracleAdapter.Dispose();
                        oracleAdapter = null;
                    }
                    m_lastErrorMessage = ((ORADBConnect)m_connection).CheckSQLerr(exception);
                }

                // The file is read before any row is fetched, so a file that cannot be opened
                // returns 1 without filling the DataSet.
                if (returnValue == 0)
                {
                    // Load the file into physical memory
                    if (LoadFileToMemory(p_fileName, out memStream) == true)
                    {
                        try
                        {
                            ds = new DataSet("BLOBData");
                            oracleAdapter.Fill(ds, "BLOBData");

                            // Rows[0] throws when no row matches, which is caught and returns 1;
                            // ToArray copies the whole buffer even though LoadFileToMemory has
                            // already closed the stream.
                            ds.Tables["BLOBData"].Rows[0][p_blobColumnName] = memStream.ToArray();
                            // Update sends the changed row back through the UPDATE the builder
                            // generated.
                            oracleAdapter.Update(ds, "BLOBData");

                        }
                        catch (Exception exception)
                        {
                            returnValue = 1;
                            m_lastErrorMessage = ((ORADBConnect)m_connection).CheckSQLerr(exception);
                            ((ORADBConnect)m_connection).LogBSTRMsg("Error: " + m_lastErrorMessage);
                        }
                        finally 
                        {
                            if (ds != null)
                            {
                                ds.Dispose();
                                ds = null;
                            }
                            if (oracleAdapter != null)
                            {
                                oracleAdapter.Dispose();
                                oracleAdapter = null;
                            }
                        }
                    }
                    else
                    {
                        returnValue = 1;
                        if (oracleAdapter != null)
                        {
                            oracleAdapter.Dispose();
                            oracleAdapter = null;
                        }
                    }
                }
            }
            else
            {
                // No condition supplied
                returnValue = 1;
                m_lastErrorMessage = "No Condition supplied for this query";
            }

            return returnValue;
        }

        public string LastErrorMessage
        {
            get { return m_lastErrorMessage; }
            set { m_lastErrorMessage = value; }
        }

        /// <summary>
        /// Reads the whole file into a MemoryStream in 32 KB blocks and then appends one zero byte,
        /// so a 40000-byte file yields 32768 plus 7232 plus 1, or 40001 bytes. Returns false with
        /// the message saved when the file cannot be opened or read; the stream handed back is
        /// closed, but its contents stay readable through ToArray.
        /// </summary>
        private Boolean LoadFileToMemory(string p_fileName, out MemoryStream p_memStream)
        {
            Boolean returnValue = true;
            int read = 0;
            FileStream fStream = null;
         
            p_memStream = null; // Always ensure we return a null memStream on error
            BinaryWriter bW = null;

            // Read the file and save it to Physical Memory
            try
            {
                fStream = File.OpenRead(p_fileName);
            }
            catch(Exception exception)
            {
                // Save the Error Message
                returnValue = false;
                m_lastErrorMessage = exception.Message;
            }

            if (returnValue == true)
            {
                try 
                {
                    // Read blocks of 32KB in size
                    byte[] arrBuffer = new byte[32768]; 

                    // Create a memory stream
                    p_memStream = new MemoryStream();
                    bW = new BinaryWriter(p_memStream);

                    while ((read = fStream.Read(arrBuffer, 0, arrBuffer.Length)) > 0)
                    {
                        // A full block is written whole; a short final read writes only the bytes
                        // actually read.
                        if (read == arrBuffer.Length)
                        {
                            bW.Write(arrBuffer);
                        }
                        else
                        {
                            bW.Write(arrBuffer, 0, read);

                        }

                        bW.Flush();
                    }

                    // Force an 1 empty char write to the blob.
                    arrBuffer[0]=0x00;
                    bW.Write(arrBuffer, 0, 1);
                    bW.Flush();

                    
                    // Closing the writer closes the memory stream too, and bW is set to null so
                    // the finally block does not dispose it again.
                    bW.Close() ;
                    bW = null ;
                    p_memStream.Close() ;
                }
                catch (Exception exception)
                {
                    // Save the Error Message
                    m_lastErrorMessage = exception.Message;
                    returnValue = false;
                }
                finally
                {
                    // We are done with Physical Memory,
                    //  close down the file.
                    if (bW != null)
                    {
                        bW.Dispose();
                    }

                    // Once the file has been opened, it is closed in every case.
                    fStream.Close();
                }
            }

            return returnValue;
        }

        #endregion
    }
}
