/*
 * Stand-in for the native 2D drawing engine: its application events object, a COM event source
 * with one connection point for DIApplicationEventsEvents. The engine raises an event by calling
 * every sink advised there (056's Internal.ApplicationEventsSink feeds the .NET ApplicationEvents).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public class EngineApplicationEvents : EngineObjectCoClass, ApplicationEvents, IConnectionPointContainer, IConnectionPoint
    {
        private readonly SortedDictionary<int, DIApplicationEventsEvents> m_oSinks = new SortedDictionary<int, DIApplicationEventsEvents>();
        private int m_iLastCookie;

        /// <summary>
        /// Calls the event on each advised sink, in the order they were advised; as with a COM
        /// event source, a sink's failure comes back as an error code that the source passes over.
        /// </summary>
        internal void Raise(Action<DIApplicationEventsEvents> raise)
        {
            foreach (DIApplicationEventsEvents sink in m_oSinks.Values.ToList())
            {
                try { raise(sink); }
                catch (Exception) { }
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(DIApplicationEventsEvents).GUID)
            {
                throw new System.Runtime.InteropServices.COMException("No such connection point", unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_iLastCookie;
            m_oSinks.Add(pdwCookie, (DIApplicationEventsEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            m_oSinks.Remove(dwCookie);
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(DIApplicationEventsEvents).GUID; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    }
}
