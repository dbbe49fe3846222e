/*
 * One trace event as listeners hand it to trace viewers: the trace source that wrote it, its type,
 * id and message. Serializable, so it crosses to a viewer in another process by remoting.
 */
using System;
using System.Diagnostics;

namespace SpelUtilities
{
    [Serializable]
    public class TraceEventInfo
    {
        public TraceEventInfo(string source, TraceEventType eventType, int id, string message)
        {
            Source = source;
            EventType = eventType;
            Id = id;
            Message = message;
        }

        public string Source { get; private set; }
        public TraceEventType EventType { get; private set; }
        public int Id { get; private set; }
        public string Message { get; private set; }
    }
}
