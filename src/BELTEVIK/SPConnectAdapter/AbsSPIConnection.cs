/*
 * Connection model over the SPI DBConnect COM component, whose Connect returns a connection id
 * that the wrapper passes to every later call. On first use, openedConnection creates an
 * SPIDBConnectionImpl, lets the subclass fill its DBConnect through doSetDBProperties, and
 * connects through the raw component. When the id passes isConnectionSucceeded, the id is stored
 * on the wrapper. From then on the wrapper, not this class, holds the id and the COM object, and
 * Close and Dispose release both through the wrapper's Dispose.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    public abstract class AbsSPIConnection : AbsConnection
    {
        #region Members field
        private DBConnect m_dbConn;
        /// <summary>
        /// Typed as the concrete wrapper rather than the interface, so the connection id can be
        /// written and read through connId.
        /// </summary>
        private SPIDBConnectionImpl m_connImpl;
        #endregion

        #region Abstract method
        protected abstract void doSetDBProperties(DBConnect p_dbConn);
        #endregion

        #region Construction
        /// <summary>
        /// Constracutor
        /// </summary>
        public AbsSPIConnection()
        {
            this.init();
        }
        /// <summary>
        /// General constructor
        /// </summary>
        /// <param name="p_connectionInfo">Connection information</param>
        public AbsSPIConnection(IConnectionInfo p_connectionInfo) : base(p_connectionInfo)
        {
            // init runs after the base constructor, so it resets only these two fields and leaves
            // intact the properties set by doTranslateConnectionInfo.
            this.init();
        }
        /// <summary>
        /// Finalize
        /// </summary>
        ~AbsSPIConnection()
        {
            this.Dispose(false);
        }
        #endregion

        #region Methods to override
        /// <summary>
        /// Close connection
        /// </summary>
        public override void Close()
        {
            // Closing releases the wrapper through the private Dispose(false), which releases its
            // COM DBConnect. The next openedConnection call then builds a new wrapper.
            if(null != m_connImpl)
            {
                this.m_dbConn = null;

                this.Dispose(false);

                this.m_connImpl = null;
            }
        }

        /// <summary>
        /// To get opened connection object
        /// 1.If no connection is opened, open the connection and get the connecion object
        /// 2.If connection is opened regurdless success or fail in last trial, return the connection object as it is.
        /// </summary>
        /// <param name="p_errMsg">Error message if failed</param>
        /// <returns>IDBConnection in case of success, null if failed to open connection.</returns>
        public override IAdapterDBConnection openedConnection(out string p_errMsg)
        {
            int l_connId = 0;
            p_errMsg = "";

            if (null == m_connImpl)
            {
                m_connImpl = new SPIDBConnectionImpl();

                try
                {
                    m_dbConn = m_connImpl.GetDBConnect;
                    this.doSetDBProperties(m_dbConn);

                    // Connect is called on the raw component rather than through the wrapper, so the
                    // returned id has to be copied onto the wrapper below. Without that step, the
                    // wrapper's calls would not carry this id.
                    l_connId = m_dbConn.Connect();
                }
                catch
                {
                    m_dbConn = null;
                    this.Dispose(false);
                    throw;
                }
                if (this.isConnectionSucceeded(l_connId))
                {
                    #region Set connection id only when connection is opened properly
                    m_connImpl.connId = l_connId;

                    if (null != this.ConnectionInfo)
                    {
                        m_connImpl.DomainAdmin = this.ConnectionInfo.DomainAdmin;
                    }
                    #endregion
                }
                else
                {
                    p_errMsg = m_dbConn.LastErrorMessage;
                    m_dbConn = null;

                    // Dispose(false) disposes and clears m_connImpl, so this call returns null and
                    // the next call retries with a fresh wrapper. m_dbConn is cleared, so
                    // getDBConnect returns null after a failure.
                    this.Dispose(false);
                }
            }

            if (null != m_connImpl)
            {
                //Always return connection object only when connected first even if last trial was failed
                return m_connImpl;
            }

            return null;
        }

        /// <summary>
        /// Check connection infomation is matched for the Schema or not
        /// !!!Not be implemented in SPI.  Always false will be returned!!!
        /// </summary>
        /// <param name="p_server">Server name</param>
        /// <param name="p_database">Database name</param>
        /// <param name="p_uid">User name</param>
        /// <returns>if matched return true, otherwise false</returns>
        public override bool isSchemaExists(string p_server, string p_database, string p_uid)
        {
            return false;
        }
        #endregion

        #region External method
        /// <summary>
        /// To get the opened DBConnect object
        /// </summary>
        /// <param name="p_errMsg">Error message set if failed.</param>
        /// <returns>Opened connection object(spiNetConnect09.DBConnect)</returns>
        public DBConnect getDBConnect(out string p_errMsg)
        {
            this.openedConnection(out p_errMsg);

            return this.m_dbConn;
        }
        /// <summary>
        /// To get the opened connection object
        /// </summary>
        /// <param name="p_errMsg">Error messate set if failed</param>
        /// <returns>connection id</returns>
        public int getConnectionId(out string p_errMsg)
        {
            this.openedConnection(out p_errMsg);

            // m_connImpl is null after a failed connect, which gives 0; otherwise connId holds
            // the id stored on a successful connect.
            return null != this.m_connImpl ? this.m_connImpl.connId : 0;
        }
        #endregion

        #region Private method
        /// <summary>
        /// Initialize the class field
        /// </summary>
        private void init()
        {
            // Both fields start null, so the first openedConnection call creates the wrapper.
            m_dbConn = null;
            m_connImpl = null;
        }
        /// <summary>
        /// Method to check connection is established or not.
        /// This method has been introduced due to return values are not consistent among method.
        /// (ex. Connect return RcID/ EndTransaction return OLE status)
        /// </summary>
        /// <param name="p_connId">Return value from connection API</param>
        /// <returns>Succeeded/Failed</returns>
        private bool isConnectionSucceeded(int p_connId)
        {
            // Ids below 101 count as a failure: for example, 101 and 250 pass, while 100 and 0
            // fail.
            return (p_connId >= 101);
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Same chain as the other connection models: this level releases the wrapper, then
            // AbsConnection.Dispose runs.
            this.Dispose(true);

            GC.SuppressFinalize(this);

            //Call base Dispose
            base.Dispose();

        }

        /// <summary>
        /// <Private>
        /// Release resource
        /// </summary>
        private void Dispose(bool p_disposing)
        {
            // Also reached from Close and from the finalizer. After this, openedConnection creates
            // a new wrapper.
            if (null != m_connImpl)
            {
                m_connImpl.Dispose();
                m_connImpl = null;
            }
        }
        #endregion
    }
}
