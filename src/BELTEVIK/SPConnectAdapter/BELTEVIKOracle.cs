/*
 * Oracle model for the BELTEVIK component. At construction it copies the server name as ServiceName,
 * plus the user and password, from the connection information. doSetDBProperties later writes them
 * onto the DBConnect with an empty database and DatabaseType 2. doIsSchemaExists treats a
 * connection as matching when server and user are equal, ignoring the database name.
 */
using System;
using Valnovex.BELTEVIK.SPConnect420;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Oracle Connect model dependent on 'SPConnect420.DBConnect'
    /// </summary>
    public class BELTEVIKOracle : AbsBELTEVIKConnection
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
        public BELTEVIKOracle() { }

        /// <summary>
        /// General Constructor
        /// </summary>
        public BELTEVIKOracle(IConnectionInfo p_connectionInfo) : base(p_connectionInfo) { }

        /// <summary>
        /// Finalize
        /// </summary>
        ~BELTEVIKOracle()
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
            // The Server value from the connection information is used as the Oracle service name;
            // its Database value is not read.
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
            // The database is always written as empty; the service name alone identifies the
            // target.
            p_dbConn.Database = "";
            p_dbConn.Pwd = this.psw;
            p_dbConn.Uid = this.user;
            p_dbConn.DatabaseType = 2;
        }

        /// <summary>
        /// Check Connection is matched for the Schema or not
        /// </summary>
        /// <param name="p_dbConn">SPConnect object</param>
        /// <param name="p_server">Server name</param>
        /// <param name="p_database">Database name</param>
        /// <param name="p_uid">User name</param>
        /// <returns>if matched return true, otherwise false</returns>
        protected override bool doIsSchemaExists(DBConnect p_dbConn, string p_server, string p_database, string p_uid)
        {
            // Comparisons are ordinal and case-sensitive: a DBConnect with Server "SRV1" does not
            // match p_server "srv1", even when the user matches.
            return ( (p_dbConn.Server.Equals(p_server)) && (p_dbConn.Uid.Equals(p_uid)) );
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Runs this class's empty cleanup, then AbsBELTEVIKConnection.Dispose, which disposes the
            // wrapper.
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
