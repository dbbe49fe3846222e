/*
 * Contract for objects that receive each trace event as TraceEventInfo.
 */
namespace SpelUtilities
{
    public interface ITraceListener
    {
        void TraceEvent(TraceEventInfo objTraceInfo);
    }
}
