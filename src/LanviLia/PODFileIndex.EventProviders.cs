/*
 * Two COM event providers each treat a wrapped COM object as a connection point container. The
 * constructor keeps the cast object, and Init asks it for the connection point of a fixed event
 * interface and starts an empty list for sink helpers. Dispose runs the Finalize cleanup first and
 * then stops the garbage collector from running it again.
 */
namespace LanviLia
{
    internal sealed partial class _IPODFileIndexEvents_EventProvider : _IPODFileIndexEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Starts as null and is only created by Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // This GUID identifies the event interface whose connection point is requested. It is
            // built from a fixed 16-byte table.
            System.Guid interfaceId = new System.Guid(new byte[16] { 98, 48, 238, 163, 209, 245, 118, 69, 174, 53, 108, 156, 246, 43, 22, 232 }); ;
            // A failing HRESULT from this call surfaces as an exception, so m_ConnectionPoint is
            // only set on success.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IPODFileIndexEvents_EventProvider(object RCWObj)
        {
            // An object without this interface makes the cast throw InvalidCastException, while
            // null passes through as null.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObj;
        }

        public void Dispose()
        {
            // Suppressing finalization only after cleanup stops the collector from repeating it.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _IPODIndexNodeEvents_EventProvider : _IPODIndexNodeEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // This class uses a different GUID table, so it targets another event interface of the
            // container.
            System.Guid interfaceId = new System.Guid(new byte[16] { 183, 178, 116, 28, 108, 137, 41, 65, 139, 173, 182, 130, 220, 218, 169, 3 }); ;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public _IPODIndexNodeEvents_EventProvider(object RCWObj)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObj;
        }

        public void Dispose()
        {
            // The ordering matches the first provider.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
