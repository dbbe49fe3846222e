/*
 * Picks the concrete connection model from the implementation kind and the database type, and
 * builds it from the given connection information.
 */
namespace BELTEVIK.SPConnectAdapter
{
    /// <summary>
    /// Holds no state: CreateConnection is static, so no instance is needed.
    /// </summary>
    public class ConnectionFactory
    {
        /// <summary>
        /// Varius DB connection implementation class
        /// </summary>
        public enum CF_DBCONNECT_IMPL
        {
            dbConnImpl_SPI = 0,
            dbConnImpl_BELTEVIK = 1
        };
        /// <summary>
        /// Target database type
        /// </summary>
        public enum CF_DATABASE_TYPE
        {
            dbType_Oracle = 0,
            dbType_SQLServer = 1,
            dbType_SQLAnywhere = 2
        };

        /// <summary>
        /// General constructor
        /// </summary>
        public ConnectionFactory() { }

        /// <summary>
        /// Create connect object
        /// </summary>
        /// <param name="p_dbConnImpl">DB connect implementation class</param>
        /// <param name="p_dbType">DB type to be connected</param>
        /// <param name="p_connInfo">Connection information</param>
        /// <returns>Connection object (IConnection)</returns>
        public static IConnection CreateConnection(
            CF_DBCONNECT_IMPL p_dbConnImpl,
            CF_DATABASE_TYPE p_dbType,
            IConnectionInfo p_connInfo)
        {
            // Stays null for any pairing without a branch. The BELTEVIK implementation has no SQL
            // Anywhere model, so (dbConnImpl_BELTEVIK, dbType_SQLAnywhere) returns null, as do enum
            // values cast from out-of-range integers.
            IConnection l_con = null;

            if (CF_DBCONNECT_IMPL.dbConnImpl_SPI == p_dbConnImpl)
            {
                if (CF_DATABASE_TYPE.dbType_Oracle == p_dbType)
                {
                    // Each constructor passes p_connInfo to doTranslateConnectionInfo at once, so
                    // a null p_connInfo throws here rather than returning null.
                    l_con = new SPIOracle(p_connInfo);
                }
                else if (CF_DATABASE_TYPE.dbType_SQLServer == p_dbType)
                {
                    l_con = new SPISQLServer(p_connInfo);
                }
                else if (CF_DATABASE_TYPE.dbType_SQLAnywhere == p_dbType)
                {
                    l_con = new SPISQLAnywhere(p_connInfo);
                }
            }
            else if (CF_DBCONNECT_IMPL.dbConnImpl_BELTEVIK == p_dbConnImpl)
            {
                if (CF_DATABASE_TYPE.dbType_Oracle == p_dbType)
                {
                    l_con = new BELTEVIKOracle(p_connInfo);
                }
                else if (CF_DATABASE_TYPE.dbType_SQLServer == p_dbType)
                {
                    l_con = new BELTEVIKSqlServer(p_connInfo);
                }
            }

            // No connection is opened yet; callers get a link only through openedConnection.
            return l_con;
        }
    }
}
