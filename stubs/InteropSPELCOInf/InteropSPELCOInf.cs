/*
 * Stand-in for the host's connection pool type libraries (InteropSPELCOInf: IConnectionPool,
 * IConnection; InteropSPELCO: ConnectionPoolClass), with the members their callers use. Every
 * connection ID reaches the one plant of the run (the data pile stand-in's, opened by SpelHost
 * --plant): a connection hands on its data pile and runs its transactions there. The stand-in
 * plant has no projects; the items buffer flag and the active operating case's name are kept per
 * connection, in the one pool of the run that every ConnectionPoolClass reaches, as the host's.
 */
using System.Collections.Generic;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELCOInf
{
    public interface IConnectionPool
    {
        IConnection this[int connectionID] { get; }
    }

    public interface IConnection
    {
        Valnovex.BELTEVIK.ISPDataPile DataPile { get; }
        string ActiveCaseName { get; set; }
        bool HasProjects { get; }
        bool UseItemsBuffer { get; set; }
        void BeginTrans();
        void Commit();
        void RollBack();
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
                    _connections.Add(connectionID, connection = new Connection());
                return connection;
            }
        }

        private class Connection : IConnection
        {
            public Valnovex.BELTEVIK.ISPDataPile DataPile => Plant.DataPile;
            public string ActiveCaseName { get; set; } = string.Empty;
            public bool HasProjects => false;
            public bool UseItemsBuffer { get; set; } = true;
            public void BeginTrans() => Plant.DataPile.BeginTrans();
            public void Commit() => Plant.DataPile.CommitTrans();
            public void RollBack() => Plant.DataPile.RollbackTrans();
        }
    }
}
