using SpelUtilities.Collections.Generic;
using SpelUtilities.Collections;

namespace SpelUtilities
{
    /// <summary>
    /// A delegate that is raised when an event is written.
    /// </summary>
    /// <param name="objTraceInfo">A TraceEventInfo instance that containes the information for the event written.</param>
    public delegate void WriteEventInfoDelegate(TraceEventInfo objTraceInfo);
}
