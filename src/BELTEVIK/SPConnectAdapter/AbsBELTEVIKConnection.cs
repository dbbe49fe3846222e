/*
 * Connection model over the BELTEVIK DBConnect component. On first use, openedConnection builds an
 * SP2DDBConnectionImpl, lets the subclass copy server, database and credentials onto its DBConnect
 * through doSetDBProperties, and connects. A successful connection is kept and returned on every
 * later call; a failed one is thrown away, so the next call starts over. Subclasses also supply
 * doIsSchemaExists, which compares the live DBConnect settings with given values.
 */
using System;
using Valnovex.BELTEVIK.SPConnect420;

namespace BELTEVIK.SPConnectAdapter
{
    public abstract class AbsBELTEVIKConnection : AbsConnection
    {
        #region Membert fields
        /// <summary>
        /// The DBConnect owned by m_iConnection, kept separately so the subclass hooks and
        /// getDBConnect can use it without a cast.
        /// </summary>
        private DBConnect m_dbConn;
        private IAdapterDBConnection m_iConnection;
        #endregion

        #region Abstract method

        protected abstract void doSetDBProperties(DBConnect p_dbConn);

        protected abstract bool doIsSchemaExists(DBConnect p_dbConn, string p_server, string p_database, string p_uid);
        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public AbsBELTEVIKConnection()
        {
            m_iConnection = null;
            m_dbConn = null;
        }
        /// <summary>
        /// Constructor
        /// *Call base's constructor
        /// </summary>
        /// <param name="p_connectionInfo">Connection information object</param>
        public AbsBELTEVIKConnection(IConnectionInfo p_connectionInfo)
            : base(p_connectionInfo)
        {
            // Runs after the base constructor has already called doTranslateConnectionInfo. These
            // resets touch only fields that the hook does not set.
            m_iConnection = null;
            m_dbConn = null;
        }
        /// <summary>
        /// Finalizer
        /// </summary>
        ~AbsBELTEVIKConnection()
        {
            this.Dispose(false);
        }
        #endregion

        #region Method to override

        /// <summary>
        /// To close the connection
        /// </summary>
        public override void Close()
        {
            // m_iConnection is the test for an open connection. m_dbConn is always set when it is,
            // because a failed connect clears both.
            if (null != m_iConnection)
            {
                m_dbConn.Close();
                m_dbConn = null;

                m_iConnection = null;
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
            p_errMsg = "";

            if (null == m_iConnection)
            {
                m_iConnection = new SP2DDBConnectionImpl();                

                m_dbConn = ((SP2DDBConnectionImpl)m_iConnection).GetDBConnect;
                // The subclass hook fills Server, Database, Uid, Pwd and DatabaseType from the
                // values translated in the constructor.
                this.doSetDBProperties(m_dbConn);

                // A status of 0 means connected; any other value is treated as a failure.
                if (0 == m_dbConn.Connect())
                {
                    #region Set sub domain in case of Oracle connection
                    if (null != this.ConnectionInfo)
                    {
                        m_iConnection.DomainAdmin = this.ConnectionInfo.DomainAdmin;
                    }
                    #endregion
                }
                else
                {
                    // The error text is read before the DBConnect reference is dropped.
                    // Dispose(false) then disposes and clears m_iConnection, so this call returns
                    // null and the next call retries with a fresh wrapper.
                    p_errMsg = m_dbConn.LastErrorMessage;
                    m_dbConn = null;
                    this.Dispose(false);
                }
            }
            return this.m_iConnection;
        }

        /// <summary>
        /// Check connection infomation is matched for the Schema or not
        /// </summary>
        /// <param name="p_server">Server name</param>
        /// <param name="p_database">Database name</param>
        /// <param name="p_uid">User name</param>
        /// <returns>if matched return true, otherwise false</returns>
        public override bool isSchemaExists(string p_server, string p_database, string p_uid)
        {
            bool l_retVal = false;

            if (null != m_iConnection)
            {
                // Without an opened connection the answer is false. This method never triggers a
                // connect itself.
                l_retVal = this.doIsSchemaExists(m_dbConn, p_server, p_database, p_uid);
            }
            
            return l_retVal;
        }
        #endregion

        #region External method
        /// <summary>
        /// To get the opened DBConnect object
        /// </summary>
        /// <param name="p_errMsg">Error message set if failed.</param>
        /// <returns>Opened connection object(SPConnect420.DBConnect)</returns>
        public DBConnect getDBConnect(out string p_errMsg)
        {
            // Connects on first use. On failure m_dbConn has been cleared, so null is returned
            // together with the message.
            this.openedConnection(out p_errMsg);

            return this.m_dbConn;
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Releases this level's wrapper first, then lets AbsConnection run its own cleanup.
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
            // Called with false from both the finalizer and a failed connect; the flag is not
            // consulted.
            if (null != m_iConnection)
            {
                ((IDisposable)m_iConnection).Dispose();
                m_iConnection = null;
            }
        }
        #endregion
    }
}
