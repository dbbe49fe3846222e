/*
 * Connection wrapper for the SPI DBConnect COM component, whose calls take a connection id. The id
 * is stored in m_connId, either by Connect here or by AbsSPIConnection through connId after it
 * connects the raw component, and every forwarded call passes it. Operations other than property
 * access and row fetching first compare the id with the sentinel M_NOT_CONNECTED, and they throw
 * ConnectionAdpterException after a failed connect or a close. Queries follow the BELTEVIK pattern:
 * status 0 leads to ResultSet, and anything else leads to an exception with the component's last
 * error.
 */
using System;
using spiNetConnect09;
using System.Data;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// DB connection
    /// </summary>
    internal class SPIDBConnectionImpl : AbsDBConnectionImpl, IDisposable
    {
        #region Constants
        /// <summary>
        /// Sentinel stored in m_connId after a failed Connect or a CloseConnection; the guards
        /// compare only against this value.
        /// </summary>
        private const int M_NOT_CONNECTED = -97;
        private const string M_NOT_CONNECTED_MESSAGE = "The connection is not open";
        #endregion

        #region Member fields
        private DBConnect m_dbConn;
        /// <summary>
        /// Holds the id returned by the component's Connect. It is written by Connect below or
        /// through connId, and CloseConnection resets it to the sentinel.
        /// </summary>
        private int m_connId;

        internal SPIDBConnectionImpl() 
        {
            // DBConnectClass is the creatable COM class behind the DBConnect interface; it is
            // released explicitly in Dispose.
            m_dbConn = new DBConnectClass();
        }

        internal int connId
        {
            // Set by AbsSPIConnection.openedConnection, which connects the raw component itself
            // and only then stores the id here.
            set { m_connId = value; }
            get { return m_connId; }
        }

        internal DBConnect GetDBConnect
        {
            get { return m_dbConn; }
        }
        #endregion

        ~SPIDBConnectionImpl()
        {
            this.Dispose(false);
        }

        #region override method
        public override int BeginTransaction()
        {
            // The same guard is repeated in each operation. After a failed Connect or a
            // CloseConnection, the call fails fast with an exception instead of passing the
            // sentinel to the component.
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.BeginTransaction(m_connId);
        }

        public override int BeginTransactionEx(ref int p_transactionIsolationLevel)
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.BeginTransactionEx(m_connId, ref p_transactionIsolationLevel);
        }

        public override int CloseConnection()
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            // DISCONNECT takes the id by reference, so the component may rewrite m_connId. It is
            // overwritten with the sentinel right after, so later calls throw.
            m_dbConn.DISCONNECT(ref m_connId);
            m_connId = M_NOT_CONNECTED;
            return  0; //Always returns 0...(OK:0, NG:-99)
        }

        public override int Connect()
        {
            int l_retVal = 0;
            // The raw id is stored first and then normalised. With a result of 150, m_connId keeps
            // 150 and 0 is returned; with 42, m_connId becomes M_NOT_CONNECTED and 1 is returned.
            m_connId = m_dbConn.Connect();
            //1.Result(int) >= 101, Success  -- This section was moved to Abstract layer
            //2.Result(int) < 101, Failed to connect

            //--Restructure the return code logically
            if (m_connId < 101)
            {
                m_connId = M_NOT_CONNECTED;
                // Returning 0 for success and 1 for failure matches how AbsBELTEVIKConnection reads
                // the BELTEVIK Connect result, where 0 means connected.
                l_retVal = 1;
            }

            return l_retVal;
        }

        public override string Database
        {
            get
            {
                // Property accessors skip the guard, because doSetDBProperties writes these values
                // before any id exists.
                return m_dbConn.Database;
            }
            set
            {
                m_dbConn.Database = value;
            }
        }

        public override int DetachTransaction()
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.DetachTransaction(m_connId);
        }

        public override int EndTransaction()
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.EndTransaction(m_connId);
        }

        public override int ExecuteCommand(string p_statement)
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.ExecuteCommand(m_connId, p_statement);
        }

        public override int ExecuteCommandEX(string p_statement)
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.ExecuteCommandEX(m_connId, p_statement);
        }

        public override DataTable GetBoundResults(string p_query, ref int p_numBinds, ref int p_bindTypes, ref object p_bindValues)
        {
            DataTable l_retVal = null;
            int l_retStatus;
            int l_number_of_columns=0;
            int l_number_of_rows=0;

            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }

            // The id is passed ahead of the query. Bind arguments are passed by reference, and the
            // reported row count is not used.
            l_retStatus = m_dbConn.GetBoundResults(m_connId, p_query, ref p_numBinds, ref p_bindTypes, ref p_bindValues, 
                ref l_number_of_columns, ref l_number_of_rows);
            if (0 == l_retStatus)
            {
                try
                {
                    l_retVal = this.ResultSet(l_number_of_columns);
                }
                catch (Exception e)
                {   
                    l_retVal = null;
                    throw e;
                }
            }
            else
            {
                // A non-zero status becomes an exception carrying the component's last error, so a
                // returned table is never null.
                throw new ConnectionAdpterException(m_dbConn.LastErrorMessage);
            }

            return l_retVal;
        }

        public override DataTable GetResults(string p_query)
        {
            DataTable l_retVal = null;
            int l_retStatus;
            int l_number_of_columns=0;
            int l_number_of_rows=0;

            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }

            l_retStatus = m_dbConn.GetResults(m_connId, p_query, ref l_number_of_columns, ref l_number_of_rows);
            if (0 == l_retStatus)
            {
                try
                {
                    // ResultSet reads rows through GetResultsNextRow, which passes the same id
                    // that the guard above already checked.
                    l_retVal = this.ResultSet(l_number_of_columns);
                }
                catch (Exception e)
                {   
                    l_retVal = null;
                    throw e;
                }
            }
            else
            {
                throw new ConnectionAdpterException(m_dbConn.LastErrorMessage);
            }

            return l_retVal;
        }
        
        public override int ExecQuery(string p_query)
        {
            int l_retStatus;
            int l_number_of_columns = 0;
            int l_number_of_rows = 0;

            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }

            // Runs the query with the same call as GetResults, but returns only the status and
            // fetches no rows.
            l_retStatus = m_dbConn.GetResults(m_connId, p_query, ref l_number_of_columns, ref l_number_of_rows);
            return l_retStatus;
        }

        public override string LastErrorMessage
        {
            get
            {
                return m_dbConn.LastErrorMessage;
            }
            set
            {
                m_dbConn.LastErrorMessage = value;
            }
        }

        public override int NumberRowsAffected
        {
            get
            {
                // The number of rows affected by the last command, read straight from the
                // component with no id and no guard.
                return m_dbConn.NumberRowsAffected;
            }
        }

        public override string Pwd
        {
            get
            {
                return m_dbConn.Pwd;
            }
            set
            {
                m_dbConn.Pwd = value;
            }
        }

        public override int ResumeTransaction()
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.ResumeTransaction(m_connId);
        }

        public override int RollbackTransaction()
        {
            if (M_NOT_CONNECTED == m_connId)
            {
                throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
            }
            return m_dbConn.RollbackTransaction(m_connId);
        }

        public override string ServerName
        {
            get
            {
                return m_dbConn.Server;
            }
            set
            {
                m_dbConn.Server = value;
            }
        }

        public override bool TransactionInProgress
        {
            get
            {
                return m_dbConn.TransactionInProgress;
            }
        }

        public override string URL
        {
            get
            {
                return m_dbConn.URL;
            }
            set
            {
                m_dbConn.URL = value;
            }
        }

        public override string Uid
        {
            get
            {
                return m_dbConn.Uid;
            }
            set
            {
                m_dbConn.Uid = value;
            }
        }

        public override int DatabaseType
        {
            get
            {
                return m_dbConn.DatabaseType;
            }
            set
            {
                m_dbConn.DatabaseType = value;
            }
        }

        public override IAdapterDBBlob Blob
        {
            get
            {
                // Unlike the BELTEVIK wrapper, this getter checks the connection before it creates the
                // DBBlob COM object. Each read returns a new SPIDBBlobImpl that shares this
                // DBConnect.
                if (M_NOT_CONNECTED == m_connId)
                {
                    throw new ConnectionAdpterException(M_NOT_CONNECTED_MESSAGE);
                }
                return new SPIDBBlobImpl(this.m_dbConn);
            }
        }

        #endregion

        #region protected method
        protected override bool GetResultsNextRow(out object p_data)
        {
            bool l_retVal = false;
            int l_retStatus;

            // Not guarded: it runs inside ResultSet, which the query methods call after their own
            // guard. Status 0 means p_data holds a row and the loop continues.
            l_retStatus = m_dbConn.GetNextRow(m_connId, out p_data);
            if (0 == l_retStatus)
            {
                l_retVal = true;
            }

            return l_retVal;
        }
        #endregion

        #region IDispose Member
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <Private>
        /// Release resource
        /// </summary>
        private void Dispose(bool p_disposing)
        {
            if (null != m_dbConn)
            {
                // Frees the COM DBConnect immediately instead of waiting for garbage collection.
                // AbsSPIConnection reaches this on Close, on Dispose and after a failed connect.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_dbConn);
                m_dbConn = null;
            }
        }

        #endregion

    }
}
