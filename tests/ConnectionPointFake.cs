using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace Spel.Tests
{
    /// <summary>
    /// A connection point container with one connection point, as a COM event source holds: it
    /// records the IID asked for and the sinks advised, by cookie, in the order they came.
    /// </summary>
    public class ConnectionPointFake : IConnectionPointContainer, IConnectionPoint
    {
        public Guid Asked;
        public readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
        private int m_lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Asked = riid; ppCP = this; }
        public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++m_lastCookie; Sinks.Add(pdwCookie, pUnkSink); }
        public void Unadvise(int dwCookie) { Sinks.Remove(dwCookie); }
        public void GetConnectionInterface(out Guid pIID) { pIID = Asked; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }
}
