/*
 * Connection adapter for Oracle that carries a service name, user and password from an
 * IConnectionInfo into a spiNetConnect09 DBConnect. doTranslateConnectionInfo stores the incoming
 * values in ServiceName and the inherited user and psw members, and doSetDBProperties later reads
 * those same members back out. Translation must therefore happen before the properties are set, or
 * null values are written.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Manage interactions with the native ADO library specific to Oracle
    /// </summary>
    public class SPIOracle :AbsSPIConnection
    {
        /// <summary>
        /// Oracle Service Name
        /// </summary>
        public string ServiceName { get; set; }

        #region con/destructor

        /// <summary>
        /// Default constructor for SPIOracle.
        /// </summary>
        public SPIOracle()
        {
        }

        /// <summary>
        /// SPIOracle Constructor
        /// </summary>
        /// <param name="p_connectionInfo">Instance of a SolidPrep connection information object.</param>
        public SPIOracle(IConnectionInfo p_connectionInfo):base(p_connectionInfo)
        {
        }

        /// <summary>
        /// Destructor for SPIOracle objects.
        /// </summary>
        ~SPIOracle()
        {
            // Finalizer calls Dispose(false)  - from .NET coding pattern.
            Dispose(false);
        }
        #endregion

        #region abstract method implementations
        protected override void doTranslateConnectionInfo(IConnectionInfo p_connectionInfo)
        {
            // The Server value of the connection info is read as the Oracle service name; the
            // Database value of the info is never read here.
            ServiceName = p_connectionInfo.Server;
            user = p_connectionInfo.Uid;
            psw = p_connectionInfo.Pwd;
        }

        protected override void doSetDBProperties(DBConnect p_dbConn)
        {
            p_dbConn.Server = ServiceName;
            // Oracle is addressed by service name alone, so Database is written as an empty
            // string, overwriting whatever the DBConnect held before.
            p_dbConn.Database = "";
            p_dbConn.Pwd = psw;
            p_dbConn.Uid = user;
            // Hard-coded rather than parsed from IConnectionInfo.DatabaseType, so this adapter
            // always selects Oracle whatever that string says.
            p_dbConn.DatabaseType = 2;// 2 = Oracle domain for spiNetConnect
        }
        #endregion

        #region IDispose implementation
        //The garbage collector doesn't know how to clean up unmanaged resources, so these must be handled otherwise.
        //This is typically accomplished by making objects disposable and making sure that CloserConnection is called
        //before gc occurs.
        //The standard pattern for making classes disposable is implemented here.

        /// <summary>
        /// Standard Dispose pattern - implementation of IDispose
        /// Includes destructor, Dispose method and specialized Dispose method
        /// </summary>
        public override void Dispose()
        {
            // Call our specialized Dispose method
            Dispose(true);
            // Take destructor off the finalization queue.
            GC.SuppressFinalize(this);
            // Runs after this class's own Dispose(true) and SuppressFinalize. The finalizer calls
            // only Dispose(false), so base.Dispose is reached from this class only on explicit
            // disposal.
            base.Dispose();
        }

        
        
        /// <summary>
        /// Clean-up of unmanaged resources specific to this class
        /// </summary>
        /// <param name="p_disposing"></param>
        private void Dispose(bool p_disposing)
        {
        }//end Dispose

        #endregion


    }//end SPIOracle
}
