/*
 * SQL Server model for the BELTEVIK component. The constructor copies server, database, user and
 * password from the connection information into properties. doSetDBProperties writes them onto the
 * DBConnect with DatabaseType 1 before AbsBELTEVIKConnection connects. doIsSchemaExists matches only
 * when server, database and user all equal the given values.
 */
using System;
using Valnovex.BELTEVIK.SPConnect420;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// SQLServer Connect model dependent on 'SPConnect420.DBConnect'
    /// </summary>
    public class BELTEVIKSqlServer : AbsBELTEVIKConnection
    {
        #region External properties
        /// <summary>
        /// Service name
        /// </summary>
        public string ServerName { get; set; }
        /// <summary>
        /// Database name
        /// </summary>
        public string DataBaseName { get; set; }

        #endregion

        #region Construction
        /// <summary>
        /// General Constructor
        /// </summary>
        public BELTEVIKSqlServer() { }

        /// <summary>
        /// General Constructor
        /// </summary>
        public BELTEVIKSqlServer(IConnectionInfo p_connectionInfo) : base(p_connectionInfo) { }

        /// <summary>
        /// Finalize
        /// </summary>
        ~BELTEVIKSqlServer()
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
            // Runs from the base constructor, before this class's constructor body, which is
            // empty.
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
            p_dbConn.Server = this.ServerName;
            // Database may be null here when the connection information had none; doIsSchemaExists
            // allows for that.
            p_dbConn.Database = this.DataBaseName;
            p_dbConn.Pwd = this.psw;
            p_dbConn.Uid = this.user;
            p_dbConn.DatabaseType = 1;            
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
            // A null Database is read as empty, so a connection made without a database matches
            // p_database "" instead of throwing. Server and Uid get no such treatment.
            string l_database = (null == p_dbConn.Database ? "" : p_dbConn.Database);
            // All three comparisons are ordinal and case-sensitive, and a mismatch in any one of
            // them gives false.
            return ( (p_dbConn.Server.Equals(p_server)) 
                    && (l_database.Equals(p_database))
                    && (p_dbConn.Uid.Equals(p_uid)) );
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Runs this class's empty cleanup, then the base chain that disposes the BELTEVIK wrapper.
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
