/*
 * A TraceListener that hands each trace event, as a TraceEventInfo, to the ITraceListener it was
 * built with. TraceEvent calls carry their own source; plain Write and WriteLine calls (Trace.Write)
 * carry none and are given the application domain's name, which is also what Trace.TraceInformation
 * gives as source.
 */
using System;
using System.Diagnostics;
using SpelUtilities;

namespace Pelrenor.Debugging.Remoting
{
    public class SimpleListener : TraceListener
    {
        private ITraceListener m_objListener;

        public SimpleListener(ITraceListener objListener)
        {
            m_objListener = objListener;
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            m_objListener.TraceEvent(new TraceEventInfo(source, eventType, id, message));
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            TraceEvent(eventCache, source, eventType, id, args == null ? format : string.Format(format, args));
        }

        public override void Write(string message)
        {
            WriteLine(message);
        }

        public override void WriteLine(string message)
        {
            m_objListener.TraceEvent(new TraceEventInfo(AppDomain.CurrentDomain.FriendlyName, TraceEventType.Verbose, 0, message));
        }
    }
}
