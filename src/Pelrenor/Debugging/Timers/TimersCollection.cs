namespace Pelrenor.Debugging.Timers
{
    using SpelUtilities.Collections.Generic;

    /// <summary>
    /// Holds a collection of timers keyed by timer name.
    /// </summary>
    public class TimersCollection : Collection<Timer>
    {
    }

    /// <summary>
    /// Exposes a read only wrapper on top of a source TimersCollection object.
    /// </summary>
    public class ReadOnlyTimersCollection : ReadOnlyCollection<Timer>
    {
        public ReadOnlyTimersCollection(TimersCollection col) :
                base(((Collection<Timer>)(col)))
        {
        }
    }

    /// <summary>
    /// Holds a collection of timer groups keyed by group name.
    /// </summary>
    public class TimersGroupsCollection : Collection<TimersGroup>
    {
    }

    /// <summary>
    /// Exposes a read only wrapper on top of a source TimersGroupsCollection object.
    /// </summary>
    public class ReadOnlyTimersGroupsCollection : ReadOnlyCollection<TimersGroup>
    {
        public ReadOnlyTimersGroupsCollection(TimersGroupsCollection col) :
                base(((Collection<TimersGroup>)(col)))
        {
        }
    }
}
