/*
 * A parameterless delegate whose return value is itself an EventHandler.
 */
using System;

namespace SpelUtilities.Collections.Generic
{
    public delegate EventHandler InitializationCompleteEventHandler();
}
