/*
 * SQL Anywhere model for the SPI component. The constructor copies server, database, user and
 * password from the connection information into properties. doSetDBProperties writes them onto the
 * DBConnect, together with the component's SQL Anywhere type constant, before AbsSPIConnection
 * connects. It adds no behaviour beyond that mapping.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// SQLAnywhere Connect model dependent on 'SPIDBConnectClass'
    /// </summary>
    public class SPISQLAnywhere : AbsSPIConnection
    {
        #region Memebers field
        /// <summary>
        /// Server name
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
        public SPISQLAnywhere() { }

        /// <summary>
        /// General Constructor
        /// </summary>
        public SPISQLAnywhere(IConnectionInfo p_connectionInfo):base(p_connectionInfo) { }
        /// <summary>
        /// Finalize
        /// </summary>
        ~SPISQLAnywhere()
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
            // Runs from the base constructor, before this class's empty constructor body, so these
            // values survive construction.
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
            // Server and database names are passed on unchanged; a null DataBaseName is written as
            // it is.
            p_dbConn.Server = this.ServerName;
            p_dbConn.Database = this.DataBaseName;
            p_dbConn.Pwd = this.psw;
            p_dbConn.Uid = this.user;
            // The type comes from DBConnectConstants rather than a literal, so the component
            // supplies the numeric code.
            p_dbConn.DatabaseType = DBConnectConstants.DATABASE_TYPE_SQLANYWHERE;
        }

        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public override void Dispose()
        {
            // Runs this class's empty cleanup, then AbsSPIConnection.Dispose, which releases the
            // SPI wrapper.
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
