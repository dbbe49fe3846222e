using System;

namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// DB-specific implementation of SPConnect36 ADO interface - see the method signature comments.
    /// </summary>
    public interface IConnection : IDisposable
    {

        /// <summary>
        /// Dispose of resources used on behalf of this collaborator
        /// </summary>
        void Close();//IDispose method sort of doubles as this.

        /// <summary>
        /// Confirm if db schema artifacts exist in a given db on a given host.  This interface is primarily intended for SPConnect
        /// work
        /// </summary>
        /// <param name="server">DB Host IP/signature</param>
        /// <param name="database">name of a data base either on the host</param>
        /// <param name="uid">User account to consider for schema search</param>
        /// <returns></returns>
        bool isSchemaExists(string server, string database, string uid);

        /// <summary>
        /// Obtain a reference to an object implementing BELTEVIK.SPConnectAdapter.IAdapterDBConnection
        /// </summary>
        /// <param name="errMsg">Error message if any errors/exceptions are encountered by the invoking app</param>
        /// <returns></returns>
        IAdapterDBConnection openedConnection(out string errMsg);

    }//end IConnection
}
