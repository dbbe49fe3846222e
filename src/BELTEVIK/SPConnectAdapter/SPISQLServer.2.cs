/*
 * Connection adapter for SQL Server that forwards server name, database name, user and password
 * from an IConnectionInfo into a spiNetConnect09 DBConnect. doTranslateConnectionInfo first stores
 * the values in ServerName, DataBaseName and the inherited user and psw members. doSetDBProperties
 * then copies them out. Because ServerName and DataBaseName have public setters, setting either
 * one between the two calls changes what reaches the DBConnect.
 */
using System;
using spiNetConnect09;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Manage interactions with the native ADO library specific to Microsoft SQL Server
    /// </summary>
    public class SPISQLServer : AbsSPIConnection
    {
        #region new methods/properties
        /// <summary>
        /// Server name 
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Database name
        /// </summary>
        public string DataBaseName { get; set; }
        #endregion

        #region con/destructor

        /// <summary>
        /// Default constructor for SPISQLServer.
        /// </summary>
        public SPISQLServer()
        {
        }

        /// <summary>
        /// SPISQLServer Constructor
        /// </summary>
        /// <param name="p_connectionInfo">Instance of a SolidPrep connection information object.</param>
        public SPISQLServer(IConnectionInfo p_connectionInfo)
            : base(p_connectionInfo)
        {
        }

        /// <summary>
        /// Destructor for SPISQLServer objects.
        /// </summary>
        ~SPISQLServer()
        {
            // Finalizer calls Dispose(false)  - from .NET coding pattern.
            Dispose(false);

        }
        #endregion


        #region abstract method implementations

        protected override void doTranslateConnectionInfo(IConnectionInfo p_connectionInfo)
        {
            // Server and Database are taken as they are, with no trimming or null checks. For
            // example, an empty Server value reaches DBConnect.Server unchanged.
            ServerName = p_connectionInfo.Server;
            DataBaseName = p_connectionInfo.Database;
            user = p_connectionInfo.Uid;
            psw = p_connectionInfo.Pwd;
        }

        protected override void doSetDBProperties(DBConnect p_dbConn)
        {
            p_dbConn.Server = ServerName;
            p_dbConn.Database = DataBaseName;
            p_dbConn.Pwd = psw;
            p_dbConn.Uid = user;
            // Always 1 for this class. IConnectionInfo.DatabaseType lists 1 for SQL Server,
            // whereas its SchemaType lists SQL Server as 0.
            p_dbConn.DatabaseType = 1;// 1 = SQL Server domain for spiNetConnect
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
            // Called after this class's cleanup and SuppressFinalize, so base.Dispose runs once
            // for each explicit Dispose call made here. The finalizer never reaches it.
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
    }//end SPISQLServer
}
