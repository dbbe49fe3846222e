/*
 * Plain holder for the values that a connection model reads once in its constructor. Every
 * property defaults to null, and Dispose does nothing.
 */
namespace BELTEVIK.SPConnectAdapter
{
    public class BELTEVIKConnectionInfo : IConnectionInfo
    {
        #region IConnectionInfo Members

        public string Database
        {
            get;
            set;
        }

        /// <summary>
        /// This is a string, unlike the integer DatabaseType on the DB wrappers, which the
        /// connection models set themselves.
        /// </summary>
        public string DatabaseType
        {
            get;
            set;
        }

        public string Dsn
        {
            get;
            set;
        }

        public string Pwd
        {
            get;
            set;
        }

        public string SchemaType
        {
            get;
            set;
        }

        public string Server
        {
            get;
            set;
        }
        public string Uid
        {
            get;
            set;
        }

        public string DomainAdmin
        {
            get;
            set;
        }

        public void Dispose()
        {
        }

        #endregion
    }
}
