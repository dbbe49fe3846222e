/*
 * Opens or reuses a COM connection to a plant database and exposes the data pile of a common
 * business object bound to that connection. ConnectDB first looks in the shared connection pool
 * for a connection whose plant name and site server match. If none yields a data pile, it asks the
 * pool to connect. On success, both paths install a fresh global business-object factory and then
 * open the "ICommon" object, in that order, because opening goes through that factory. The
 * connected flag and the pool are static and so shared by all instances. Dispose ends the pooled
 * connection.
 */
using System;
using Valnovex.Spel.BO.Common;
using InteropSPELCOInf;

namespace Valnovex.API.SPEL
{
    internal class SPELConnectionNet : IDisposable
    {
        /// <summary>
        /// Static, so every instance shares it. Nothing in this class sets it back to false.
        /// </summary>
        private static bool _IsConnected = false;
        internal static IConnectionPool _SPELConnectionPool;
        /// <summary>
        /// Zero means this instance holds no connection. TrySetConnectionFromPool searches only
        /// while it is zero, and Dispose only kills a nonzero ID.
        /// </summary>
        private int m_connectionId = 0;
        internal bool IsConnectedFromOpenedApplication;

        public SPELConnectionNet()
        {
            try
            {
                _SPELConnectionPool = new InteropSPELCO.ConnectionPoolClass();
            }
            catch (Exception e)
            {
                var message = e.Message;
            }
        }

        private IBOCommon BO { get; set; }
        internal Valnovex.BELTEVIK.ISPDataPile DataPile { get; private set; }

        /// <summary>
        /// Returns 0 when a pooled connection is reused. Otherwise it returns the raw code from
        /// ConnectToPlant, so callers can tell apart the different success and failure statuses.
        /// </summary>
        public int ConnectDB(string iniFilePath, string plantName)
        {
            // A match that still leaves DataPile null falls through to open a new connection.
            if (TrySetConnectionFromPool(iniFilePath, plantName))
            {
                if (DataPile != null)
                {
                    this.IsConnectedFromOpenedApplication = true;
                    _IsConnected = true;
                    return 0;
                }
            }

            int connectResult = 0;
            int ConnectionID = 0;
            string PlantDescription = string.Empty;
            int PModelVersion = 0;
            bool PrptModelHasBeenMigrated = false;
            connectResult = _SPELConnectionPool.ConnectToPlant(ref plantName, ref ConnectionID, ref PlantDescription, ref PModelVersion, ref PrptModelHasBeenMigrated, iniFilePath);

            // Compares the result with every defined ConnectStatus value, so the switch below runs
            // only for codes the enum defines.
            bool found = false;
            ConnectStatus retv = 0;
            var cs = Enum.GetValues(typeof(ConnectStatus));
            foreach (var c in cs)
            {
                if (connectResult == (int)c)
                {
                    found = true;
                    retv = (ConnectStatus)connectResult;
                }
            }

            if (found)
            {
                switch (retv)
                {
                    // These statuses all count as a usable connection, including the ones that
                    // report a migration, update or conversion of the database.
                    case ConnectStatus.dimConnectOk:
                    case ConnectStatus.dimConnectResultantPModelVersionMigrated:
                    case ConnectStatus.dimConnectResultantPModelVersionUpdated:
                    case ConnectStatus.dimConnectDatabaseConvertedToLongNote:
                    case ConnectStatus.dimConnectPlantCompatibleWithProjectedReports:
                    case ConnectStatus.dimConnectCustomAttributeConversionSucceeded:
                    case ConnectStatus.dimConnectDatabaseConvertedToEsicode:
                        _IsConnected = true;
                        break;
                }
            }
            // Because the flag is static, it may already be true from an earlier connection.
            if (_IsConnected)
            {
                m_connectionId = ConnectionID;
                InitFactories();
                SetBOAndDataPile(ConnectionID);
            }

            return connectResult;
        }

        private bool TrySetConnectionFromPool(string iniFilePath, string plantName)
        {
            // The pool collection is indexed from 1 to Count inclusive. The search runs only while
            // this instance has no connection ID yet.
            if (m_connectionId == 0 && _SPELConnectionPool.Count > 0)
            {
                for (int i = 1; i <= _SPELConnectionPool.Count; i++)
                {
                    var connection = _SPELConnectionPool[i];

                    if (connection != null)
                    {
                        string currentPlantName = connection.PlantName;
                        string currentSiteServer = connection.SiteServer;

                        // Both checks use case-sensitive ordinal string equality. Note that the
                        // pool's SiteServer is compared with the ini file path.
                        if (currentPlantName.Equals(plantName) && currentSiteServer.Equals(iniFilePath))
                        {
                            m_connectionId = connection.ConnectionID;
                            // A matching entry with ID 0 leaves m_connectionId at 0, and the
                            // search goes on to the next entry.
                            if (m_connectionId != 0)
                            {
                                InitFactories();
                                SetBOAndDataPile(m_connectionId);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Expects InitFactories to have run first, because SetBO resolves the object through the
        /// static factory.
        /// </summary>
        private void SetBOAndDataPile(int connectionID)
        {
            SetBO("ICommon", connectionID);
            DataPile = this.BO.BODataPile;
        }

        /// <summary>
        /// Replaces the process-wide factory on every connect, so it affects every object opened
        /// afterwards.
        /// </summary>
        private static void InitFactories()
        {
            var factory = new Valnovex.Spel.ApplicationManager.BOFactory();
            Valnovex.Spel.BO.Factory.BOFactory = factory;
        }

        /// <summary>
        /// Stores the object in BO, which SetBOAndDataPile then reads for its data pile. GetBO
        /// below returns a new object and does not store it.
        /// </summary>
        public void SetBO(string itemTypeName, int connectionId)
        {
            BO = Valnovex.Spel.BO.Factory.BOFactory.OpenBO(itemTypeName, connectionId);
        }

        public IBOCommon GetBO(string itemTypeName, int connectionId)
        {
            return Valnovex.Spel.BO.Factory.BOFactory.OpenBO(itemTypeName, connectionId);
        }

        public IAssociate GetAssociate(int connectionId)
        {
            return Valnovex.Spel.ApplicationManager.Factory.GetAssociate(connectionId);
        }

        public int SPELConnectionID
        {
            get { return m_connectionId; }
        }

        /// <summary>
        /// Kills the connection only if a data pile was obtained and the ID is nonzero. This covers
        /// reused pooled connections too.
        /// </summary>
        public void Dispose()
        {
            if (!ReferenceEquals(DataPile, null))
            {
                if (SPELConnectionID != 0)
                {
                    _SPELConnectionPool.KillConnection(SPELConnectionID);
                }
            }
        }
    }
}
