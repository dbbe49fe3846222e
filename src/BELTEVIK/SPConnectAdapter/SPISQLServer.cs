/*
 * SQL Server model for the SPI component. It copies server, database, user and password from the
 * connection information at construction. When AbsSPIConnection opens the connection, it writes
 * them onto the DBConnect with the component's SQL Server type constant. Apart from the type
 * constant it maps the same fields as SPISQLAnywhere, and like it has no schema check of its own.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// SQLServer Connect model dependent on 'SPIDBConnectClass'
    /// </summary>
    public class SPISQLServer : AbsSPIConnection
    {
        #region Members field
        /// <summary>
        /// Server name
        /// </summary>
        public string ServerName { get; set; }
        /// <summary>
        /// Data base name
        /// </summary>
        public string DataBaseName { get; set; }
        #endregion

        #region Construction
        /// <summary>
        /// General Constructor
        /// </summary>
        public SPISQLServer() { }

        /// <summary>
        /// General Constructor
        /// </summary>
        public SPISQLServer(IConnectionInfo p_connectionInfo) : base(p_connectionInfo) { }
        /// <summary>
        /// Finalize
        /// </summary>
        ~SPISQLServer()
        {
            // Runs this class's empty cleanup; the base finalizers run next and release the
            // wrapper.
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
            // Runs from the base constructor, before AbsSPIConnection.init, which leaves these
            // properties untouched.
            this.ServerName = p_connectionInfo.Server;
            this.DataBaseName = p_connectionInfo.Database;
            this.user = p_connectionInfo.Uid;
            this.psw = p_connectionInfo.Pwd;            
        }
        /// <summary>
        /// Method to set connection properties
        /// </summary>
        /// <param name="p_dbConn"></param>
        protected override void doSetDBProperties(DBConnect p_dbConn)
        {
            // Called once for each new wrapper, just before the raw component's Connect.
            p_dbConn.Server = this.ServerName;
            p_dbConn.Database = this.DataBaseName;
            p_dbConn.Pwd = this.psw;
            p_dbConn.Uid = this.user;
            p_dbConn.DatabaseType = DBConnectConstants.DATABASE_TYPE_SQLSERVER;            
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Runs this class's empty cleanup, then the base chain that releases the wrapper.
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
