/*
 * Base for every connection model. It holds the user, the password and the connection information,
 * and on construction it hands that information to the subclass hook doTranslateConnectionInfo,
 * which copies it into the subclass's own properties. Subclasses then open the link lazily in
 * openedConnection and release it in Close or Dispose. Each class in the chain declares its own
 * private Dispose(bool), so the public Dispose overrides and the finalizers walk down the
 * hierarchy one level at a time.
 */
using System;

namespace BELTEVIK.SPConnectAdapter
{
    public abstract class AbsConnection : IConnection, IDisposable
    {
        #region Members fields
        /// <summary>
        /// Filled by subclasses through the user property while they translate connection
        /// information, and read back when they copy credentials onto the DB component.
        /// </summary>
        private string m_user;
        private string m_psw;
        /// <summary>
        /// Null when the parameterless constructor is used; subclasses check for null before they
        /// read DomainAdmin from it.
        /// </summary>
        private IConnectionInfo  m_connectionInfo;
        /// <summary>
        /// Field to record debugging information.
        /// </summary>
        protected string m_debugObjId;
        #endregion

        #region Abstract methods
        /// <summary>
        /// Close connection
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Open connection
        /// </summary>
        /// <param name="p_errMsg">Error message</param>
        /// <returns>Connection object if succeeded, otherwise null.</returns>
        public abstract IAdapterDBConnection openedConnection(out string p_errMsg);

        /// <summary>
        /// Check connection infomation is matched for the Schema or not
        /// </summary>
        /// <param name="p_server">Server name</param>
        /// <param name="p_database">Database name</param>
        /// <param name="p_uid">User name</param>
        /// <returns>if matched return true, otherwise false</returns>
        public abstract bool isSchemaExists(string p_server, string p_database, string p_uid);

        /// <summary>
        /// Analysis the Connection information
        /// </summary>
        /// <param name="p_connectionInfo">Connection information to be analysis</param>
        protected abstract void doTranslateConnectionInfo(IConnectionInfo p_connectionInfo);

        #endregion

        #region Construction
        /// <summary>
        /// Constcutor
        /// 1.Genreate an object ID for debug purpose
        /// </summary>
        public AbsConnection()
        {
            // Credentials start as empty strings rather than null, so an instance built without
            // connection information still has defined values.
            user = "";
            psw = "";
            m_connectionInfo = null;

            m_debugObjId = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Constructor
        /// 1.Initialize base class "AbstractConnection"
        /// 2.Analysis connection information.
        /// </summary>
        /// <param name="p_connectionInfo">connection information(Can't be null)</param>
        public AbsConnection(IConnectionInfo p_connectionInfo)
            : this()
        {
            m_connectionInfo = p_connectionInfo;

            // This virtual call runs before any derived constructor body, so an override can rely
            // only on its argument. Every override in this adapter dereferences p_connectionInfo,
            // so passing null throws here.
            this.doTranslateConnectionInfo(p_connectionInfo);
        }
        /// <summary>
        /// Finializer
        /// </summary>
        ~AbsConnection()
        {
            // Calls this class's own empty Dispose(bool). Cleanup of derived state happens in the
            // derived finalizers, which the runtime runs before this one.
            this.Dispose(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Property for User name
        /// </summary>
        public string user
        {
            set { this.m_user = value; }
            get { return this.m_user; }
        }
        /// <summary>
        /// Property for Password
        /// </summary>
        public string psw
        {
            set { this.m_psw = value; }
            get { return this.m_psw; }
        }
        /// <summary>
        /// (Protected)Property for connection information
        /// </summary>
        protected virtual IConnectionInfo ConnectionInfo
        {
            get { return this.m_connectionInfo; }
        }
        #endregion

        #region IDispose Member
        /// <summary>
        /// Release resource
        /// </summary>
        public virtual void Dispose()
        {
            this.Dispose(true);

            // Derived Dispose overrides each call base.Dispose last, so this suppression is
            // repeated once per level of the hierarchy without effect.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dipose the resources by actual implementaion
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {

        }
        #endregion
    }
}
