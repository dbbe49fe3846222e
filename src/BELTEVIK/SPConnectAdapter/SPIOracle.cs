/*
 * Oracle model for the SPI component. The constructor copies the server as ServiceName, plus the
 * user and password, from the connection information. doSetDBProperties writes them onto the
 * DBConnect with an empty database and the component's Oracle type constant. Schema checks are not
 * supported on this side and always return false in AbsSPIConnection.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Oracle Connect model dependent on 'SPIDBConnectClass'
    /// </summary>
    public class SPIOracle : AbsSPIConnection
    {
        #region External properties
        /// <summary>
        /// Service name
        /// </summary>
        public string ServiceName { get; set; }
        #endregion

        #region Construction
        /// <summary>
        /// General Constructor
        /// </summary>
        public SPIOracle() { }

        /// <summary>
        /// General Constructor
        /// </summary>
        /// <param name="p_connectionInfo"></param>
        public SPIOracle(IConnectionInfo p_connectionInfo):base(p_connectionInfo) { }
        /// <summary>
        /// Finalize
        /// </summary>
        ~SPIOracle()
        {
            this.Dispose(false);
        }
        #endregion

        #region Override methods
        /// <summary>
        /// Analysis Connection information
        /// </summary>
        /// <param name="p_connectionInfo"></param>
        protected override void doTranslateConnectionInfo(IConnectionInfo p_connectionInfo)
        {
            // Runs inside the base constructor; the Database value from the connection information
            // is not read.
            this.ServiceName = p_connectionInfo.Server;
            this.user = p_connectionInfo.Uid;
            this.psw = p_connectionInfo.Pwd;
        }
        /// <summary>
        /// Method to set connection properties
        /// </summary>
        /// <param name="p_dbConn"></param>
        protected override void doSetDBProperties(DBConnect p_dbConn)
        {
            p_dbConn.Server = this.ServiceName;
            // The database is always written as empty; the service name is the only target
            // identifier passed on.
            p_dbConn.Database = "";
            p_dbConn.Pwd = this.psw;
            p_dbConn.Uid = this.user;
            p_dbConn.DatabaseType = DBConnectConstants.DATABASE_TYPE_ORACLE;
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Runs this class's empty cleanup, then AbsSPIConnection.Dispose, which releases the
            // wrapper and its COM object.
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
        }
        #endregion
    }
}
