/*
 * Forwards trace output to a trace viewer. Start registers one TracerClient per key: the fixed key
 * System.Diagnostics.Trace for the global Trace listeners, or a TraceSource name. Each client
 * attaches a listener and obtains a RemoteTracer through Activator after the one-time remoting
 * configuration. Events that reach a client go to that RemoteTracer's Write, which passes them to
 * the ITraceViewer set through SetTheControl. Stop detaches the listener and drops the key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting;
using SpelUtilities;
using SpelUtilities.Collections.Generic;

namespace Pelrenor.Debugging.Remoting
{
    public class RemoteTracer: MarshalByRefObject
    {
        /// <summary>
        /// Static, so SetTheControl on any instance sets the viewer for every instance in the
        /// AppDomain.
        /// </summary>
        private static ITraceViewer m_objTraceViewer;
        private static bool m_bConfigured = false;
        private static Collection<TracerClient> m_colClients = new Collection<TracerClient>();

        public void SetTheControl(ITraceViewer objTraceViewer)
        {
            m_objTraceViewer = objTraceViewer;
        }

        /// <summary>
        /// Runs at most once. The flag is set even when the file is missing or configuration
        /// throws, so a failure is never retried. If the configuration registers RemoteTracer for
        /// remoting, Activator later returns a proxy rather than a local object.
        /// </summary>
        internal static void Configure()
        {
            if (m_bConfigured)
                return;

            try
            {
                string sConfigFile = UtilitiesGeneral.GetFilePathInSystemPath("RemoteConfiguration.xml", true);
                if (!string.IsNullOrEmpty(sConfigFile))
                    RemotingConfiguration.Configure(sConfigFile, false);
            }
            catch { }

            m_bConfigured = true;
        }

        public void Write(TraceEventInfo objTraceInfo)
        {
            if (!ReferenceEquals(m_objTraceViewer, null))
                m_objTraceViewer.Write(objTraceInfo);
        }

        public RemoteTracer()
        {
        }

        /// <summary>
        /// A second Start for the same key is ignored, so a listener is never attached twice.
        /// </summary>
        public static void Start()
        {
            if (m_colClients.ContainsKey("System.Diagnostics.Trace"))
                return;

            m_colClients.Add("System.Diagnostics.Trace", new TracerClient());
        }

        public static void Start(TraceSource objSource)
        {
            if (m_colClients.ContainsKey(objSource.Name))
                return;

            m_colClients.Add(objSource.Name, new TracerClient(objSource));
        }

        /// <summary>
        /// Detaches the listener before removing the key; stopping a key that was never started
        /// does nothing.
        /// </summary>
        public static void Stop()
        {
            if (m_colClients.ContainsKey("System.Diagnostics.Trace"))
            {
                m_colClients["System.Diagnostics.Trace"].ReleaseListener();
                m_colClients.Remove("System.Diagnostics.Trace");
            }
        }

        public static void Stop(string sTraceSourceName)
        {
            if (m_colClients.ContainsKey(sTraceSourceName))
            {
                m_colClients[sTraceSourceName].ReleaseListener();
                m_colClients.Remove(sTraceSourceName);
            }
        }

        public static bool IsTraceStarted()
        {
            return m_colClients.ContainsKey("System.Diagnostics.Trace");
        }

        public static bool IsTraceStarted(string sTraceSourceName)
        {
            return m_colClients.ContainsKey(sTraceSourceName);
        }

        internal class TracerClient : ITraceListener
        {
            /// <summary>
            /// Shared by all clients: after the first failed write, no client forwards again in
            /// this process.
            /// </summary>
            private static volatile bool m_bConnected = true;
            /// <summary>
            /// Each new client replaces this shared instance, so all clients write through the most
            /// recently created one.
            /// </summary>
            private static RemoteTracer m_objRemoteTrace;
            private SimpleListener m_objMyListener;
            private TraceSource m_objSource;

            public TracerClient()
            {
                m_objMyListener = new SimpleListener(this);
                Trace.Listeners.Add(m_objMyListener);
                InitRemoteTrace();
            }
            public TracerClient(TraceSource objSource)
            {
                m_objMyListener = new SimpleListener(this);
                objSource.Listeners.Add(m_objMyListener);
                m_objSource = objSource;
                InitRemoteTrace();
            }
            private static void InitRemoteTrace()
            {
                RemoteTracer.Configure();

                object[] objConParam = null;
                m_objRemoteTrace = (RemoteTracer)Activator.CreateInstance(typeof(RemoteTracer), objConParam);
            }

            /// <summary>
            /// Removes the listener from both the global list and the source's list; the Contains
            /// checks make repeated calls harmless.
            /// </summary>
            public void ReleaseListener()
            {
                if (ReferenceEquals(m_objMyListener, null))
                    return;

                if (Trace.Listeners.Contains(m_objMyListener))
                    Trace.Listeners.Remove(m_objMyListener);

                if (!ReferenceEquals(m_objSource, null))
                    if (m_objSource.Listeners.Contains(m_objMyListener))
                        m_objSource.Listeners.Remove(m_objMyListener);
            }

            public void TraceEvent(TraceEventInfo objTraceInfo)
            {
                try
                {
                    if (ReferenceEquals(m_objRemoteTrace, null))
                        return;

                    if (!m_bConnected)
                        return;

                    m_objRemoteTrace.Write(objTraceInfo);
                }
                catch
                {
                    m_bConnected = false;
                }
            }
        }
    }
}
