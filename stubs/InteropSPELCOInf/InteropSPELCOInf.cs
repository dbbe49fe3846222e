/*
 * Stand-in for the host's connection pool type libraries (InteropSPELCOInf: IConnectionPool,
 * IConnection; InteropSPELCO: ConnectionPoolClass), with the members their callers use. Every
 * connection ID reaches the one plant of the run (the data pile stand-in's, opened by SpelHost
 * --plant): a connection hands on its data pile and runs its transactions there. The stand-in
 * plant has no projects; the items buffer flag and the active operating case's name are kept per
 * connection, in the one pool of the run that every ConnectionPoolClass reaches, as the host's.
 * ConnectToPlant gives each plant and site server a new connection ID on that plant;
 * the pool is counted and indexed by those IDs, and KillConnection drops one. A connection's
 * service request GetPBSProperty reads a property of an item's plant breakdown structure.
 */
using System.Collections.Generic;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELCOInf
{
    public enum ConnectStatus
    {
        dimConnectOk = 0,
        dimConnectFailed,
        dimConnectResultantPModelVersionMigrated,
        dimConnectResultantPModelVersionUpdated,
        dimConnectDatabaseConvertedToLongNote,
        dimConnectPlantCompatibleWithProjectedReports,
        dimConnectCustomAttributeConversionSucceeded,
        dimConnectDatabaseConvertedToEsicode,
        CON_EXISTING_CONN
    }

    public interface IConnectionPool
    {
        IConnection this[int connectionID] { get; }
        int Count { get; }
        int ConnectToPlant(ref string plantName, ref int connectionID, ref string plantDescription, ref int pModelVersion, ref bool prptModelHasBeenMigrated, string siteServer);
        void KillConnection(int connectionID);
    }

    public interface IConnection
    {
        Valnovex.BELTEVIK.ISPDataPile DataPile { get; }
        string ActiveCaseName { get; set; }
        bool HasProjects { get; }
        bool UseItemsBuffer { get; set; }
        string PlantName { get; }
        string SiteServer { get; }
        int ConnectionID { get; }
        void BeginTrans();
        void Commit();
        void RollBack();
        int ServiceRequest(string serviceName, ref VBA.Collection inParams, ref VBA.Collection outParams);
    }
}

namespace InteropSPELCO
{
    using InteropSPELCOInf;

    public class ConnectionPoolClass : IConnectionPool
    {
        private static readonly Dictionary<int, IConnection> _connections = new Dictionary<int, IConnection>();

        public IConnection this[int connectionID]
        {
            get
            {
                IConnection connection;
                if (!_connections.TryGetValue(connectionID, out connection))
                    _connections.Add(connectionID, connection = new Connection { ConnectionID = connectionID });
                return connection;
            }
        }

        public int Count => _connections.Count;

        /// <summary>Fails while no plant is open; otherwise a new connection on the plant.</summary>
        public int ConnectToPlant(ref string plantName, ref int connectionID, ref string plantDescription, ref int pModelVersion, ref bool prptModelHasBeenMigrated, string siteServer)
        {
            if (Plant.DataPile == null)
                return (int)ConnectStatus.dimConnectFailed;
            connectionID = _connections.Count == 0 ? 1 : System.Linq.Enumerable.Max(_connections.Keys) + 1;
            _connections.Add(connectionID, new Connection { ConnectionID = connectionID, PlantName = plantName, SiteServer = siteServer });
            return (int)ConnectStatus.dimConnectOk;
        }

        public void KillConnection(int connectionID) => _connections.Remove(connectionID);

        /// <summary>The coclass's form of KillConnection, as the operating cases' as-built lookup (058) calls it.</summary>
        public void KillConnection(ref int connectionID) => KillConnection(connectionID);

        private class Connection : IConnection
        {
            public Valnovex.BELTEVIK.ISPDataPile DataPile => Plant.DataPile;
            public string ActiveCaseName { get; set; } = string.Empty;
            /// <summary>The plant has projects when its plant file holds a Project table with rows.</summary>
            public bool HasProjects => Plant.Columns("Project").Count > 0 && System.Convert.ToInt32(Plant.Command("SELECT COUNT(*) FROM Project").ExecuteScalar()) > 0;
            public bool UseItemsBuffer { get; set; } = true;
            public string PlantName { get; set; } = string.Empty;
            public string SiteServer { get; set; } = string.Empty;
            public int ConnectionID { get; set; }
            public void BeginTrans() => Plant.DataPile.BeginTrans();
            public void Commit() => Plant.DataPile.CommitTrans();
            public void RollBack() => Plant.DataPile.RollbackTrans();

            /// <summary>
            /// GetPBSProperty (in "ID", "ItemType", "Property"): adds to the outputs the property of
            /// the item of that type met from the item ID up its SP_PlantGroupID chain; none when
            /// no such item or property is found.
            /// </summary>
            public int ServiceRequest(string serviceName, ref VBA.Collection inParams, ref VBA.Collection outParams)
            {
                if (serviceName != "GetPBSProperty")
                    return -1;
                string type = System.Convert.ToString(inParams["ItemType"]), property = System.Convert.ToString(inParams["Property"]);
                var seen = new HashSet<string>();
                for (var item = InteropSPELBusinessInf.BOCommonClass.Find(System.Convert.ToString(inParams["ID"])); item != null && seen.Add(item.ID); item = InteropSPELBusinessInf.BOCommonClass.Find(System.Convert.ToString(Attribute(item, "SP_PlantGroupID")?.Value)))
                {
                    if (item.ItemType.Name != type)
                        continue;
                    object value = Attribute(item, property)?.Value, missing = System.Type.Missing;
                    if (value != null)
                        outParams.Add(ref value, ref missing, ref missing, ref missing);
                    break;
                }
                return 0;
            }

            private static Valnovex.BELTEVIK.ISPAttribute Attribute(Valnovex.BELTEVIK.ISPItem item, string name)
            {
                foreach (Valnovex.BELTEVIK.ISPAttribute attribute in (System.Collections.IEnumerable)item.Attributes)
                    if (string.Equals(attribute.AttName, name, System.StringComparison.OrdinalIgnoreCase))
                        return attribute;
                return null;
            }
        }
    }
}
