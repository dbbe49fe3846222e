namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Derivative design from the BELTEVIK.SPConnectAdapter.IConnection interface as a public set of properties replacing the non interface overloaded constructors.
    /// </summary>
    public interface IConnectionInfo
    {
        /// <summary>
        /// Database for adapter connection
        /// </summary>
        string Database { get; set; }

        /// <summary>
        /// DB Provider type for .NET adapter - 0=Sharepoint(and workspace), 1=MSSQL Server, 2=Oracle, 3=SQLAnywhere/Sybase, 4-Access, 5=MySQL, 6=ODBC in general
        /// </summary>
        string DatabaseType { get; set; }

        /// <summary>
        /// DSN/URL for the DB - sometimes used in place of "Server"
        /// </summary>
        string Dsn { get; set; }

        /// <summary>
        /// Database password for adapter connection
        /// </summary>
        string Pwd { get; set; }

        /// <summary>
        /// Generic Schema identifier for .NET adapter - 0=MSSQL Server, 1=Sybase, 2=Oracle, 3=Sharepoint(and workspace), 4-Access, 5=MySQL, 6=ODBC in general
        /// </summary>
        string SchemaType { get; set; }

        /// <summary>
        /// DB Server name for adapter connection
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Username for adapter connection
        /// </summary>
        string Uid { get; set; }

        /// <summary>
        /// Underlying DB provider type admin account (Lotus Notes requirement) 
        /// </summary>
        string DomainAdmin { get; set; }

        /// <summary>
        /// Standard .NET cleanup pattern - needed by the DAL.
        /// </summary>
        void Dispose();
    }//end IConnectionInfo
}
