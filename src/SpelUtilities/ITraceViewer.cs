/*
 * Receives TraceEventInfo entries directly through Write or by attaching to a System.Diagnostics
 * TraceSource.
 */
using System.Diagnostics;
using SpelUtilities.Collections.Generic;
using SpelUtilities.Collections;

namespace SpelUtilities
{
    public interface ITraceViewer
    {
        void Write(TraceEventInfo objTraceInfo);
        void ListenTo(TraceSource objTraceSource);
    }

}
