/*
 * Connection adapter for Sybase/SQL Anywhere that passes server name, database name, user and
 * password from an IConnectionInfo into a spiNetConnect09 DBConnect. doTranslateConnectionInfo
 * stores the values in ServerName, DataBaseName and the inherited user and psw members.
 * doSetDBProperties then copies those members to the DBConnect, so it sees only what the last
 * translation, or a direct set of the public properties, left there. Unlike the Oracle adapter,
 * both Server and Database are forwarded.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Manage interactions with the native ADO library specific to SQLAnywhere/Sybase
    /// </summary>
    public class SPISQLAnywhere : AbsSPIConnection
    {
        #region con/destructor

        /// <summary>
        /// Default constructor for SPISQLAnywhere.
        /// </summary>
        public SPISQLAnywhere()
        {
        }

        /// <summary>
        /// SPISQLAnywhere Constructor
        /// </summary>
        /// <param name="p_connectionInfo">Instance of a SolidPrep connection information object.</param>
        public SPISQLAnywhere(IConnectionInfo p_connectionInfo)
            : base(p_connectionInfo)
        {
        }

        /// <summary>
        /// Destructor for SPISQLAnywhere objects.
        /// </summary>
        ~SPISQLAnywhere()
        {
            // Finalizer calls Dispose(false)  - from .NET coding pattern.
            Dispose(false);

        }
        #endregion

        #region new methods/properties

        /// <summary>
        /// Sybase server name
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Database name on the Sybase server
        /// </summary>
        public string DataBaseName { get; set; }

        #endregion

        #region abstract method implementations

        /// <summary>
        /// Implementation of abstract method to assign SPConnect connection info to class member projections
        /// </summary>
        /// <param name="p_connectionInfo"></param>
        protected override void doTranslateConnectionInfo(IConnectionInfo p_connectionInfo)
        {
            ServerName = p_connectionInfo.Server;
            // Database is kept as a separate value here, so a blank or null value in the info
            // passes straight through to DBConnect.Database with no check.
            DataBaseName = p_connectionInfo.Database;
            user = p_connectionInfo.Uid;
            // Credentials go to the inherited user and psw members, which doSetDBProperties reads
            // back into Uid and Pwd.
            psw = p_connectionInfo.Pwd;
        }

        /// <summary>
        /// Implementation of abstract method to set NET ADO DB connection properties.
        /// </summary>
        /// <param name="p_dbConn"></param>
        protected override void doSetDBProperties(DBConnect p_dbConn)
        {
            p_dbConn.Server = ServerName;
            p_dbConn.Database = DataBaseName;
            p_dbConn.Pwd = psw;
            p_dbConn.Uid = user;
            // Fixed at 3, matching the Sybase entry in the IConnectionInfo.DatabaseType list.
            // SchemaType numbers Sybase as 1, so the two codes must not be mixed when choosing an
            // adapter.
            p_dbConn.DatabaseType = 3;// 3 = Sybase domain for spiNetConnect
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
            // Base Dispose runs last, after this class's Dispose(true) and SuppressFinalize. The
            // finalizer path calls only Dispose(false) and never reaches it.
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
    }//end SPISQLAnywhere
}
