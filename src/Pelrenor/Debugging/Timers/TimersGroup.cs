/*
 * A named set of timers, one per timer name, with the longest and the shortest of them and their
 * average elapsed time. StartTimer creates the named timer on first use and starts it.
 * TimersChanged reports each timer added.
 */
namespace Pelrenor.Debugging.Timers
{
    using System;
    using SpelUtilities.Collections.Generic;

    /// <summary>
    /// Represents a group of timers.
    /// </summary>
    public class TimersGroup
    {
        private string m_sGroupName;

        private TimersCollection m_colTimers = new TimersCollection();

        private ReadOnlyTimersCollection m_colReadOnlyTimers;

        /// <summary>
        /// Constructor should be used by TimersManager only.
        /// </summary>
        internal TimersGroup(string sGroupName)
        {
            m_sGroupName = sGroupName;
            m_colReadOnlyTimers = new ReadOnlyTimersCollection(m_colTimers);
        }

        /// <summary>
        /// Occurs once the timers collection changes.
        /// </summary>
        public event CollectionChangedEventHandler<Timer> TimersChanged
        {
            add { m_colTimers.CollectionChanged += value; }
            remove { m_colTimers.CollectionChanged -= value; }
        }

        /// <summary>
        /// Gets the name of this group.
        /// </summary>
        public string GroupName
        {
            get { return m_sGroupName; }
        }

        /// <summary>
        /// Gets the timers of this group.
        /// </summary>
        public ReadOnlyTimersCollection AllTimers
        {
            get { return m_colReadOnlyTimers; }
        }

        /// <summary>
        /// Gets the timer with the longest elapsed time, or null when the group has none.
        /// </summary>
        public Timer MaxTimer
        {
            get
            {
                Timer objMax = null;
                foreach (Timer objTimer in m_colTimers)
                    if (ReferenceEquals(objMax, null) || objTimer.ElapsedTime > objMax.ElapsedTime)
                        objMax = objTimer;
                return objMax;
            }
        }

        /// <summary>
        /// Gets the timer with the shortest elapsed time, or null when the group has none.
        /// </summary>
        public Timer MinTimer
        {
            get
            {
                Timer objMin = null;
                foreach (Timer objTimer in m_colTimers)
                    if (ReferenceEquals(objMin, null) || objTimer.ElapsedTime < objMin.ElapsedTime)
                        objMin = objTimer;
                return objMin;
            }
        }

        /// <summary>
        /// Gets the average elapsed time of the group's timers; zero when it has none.
        /// </summary>
        public TimeSpan AverageTime
        {
            get
            {
                long lTicks = 0;
                int iCount = 0;
                foreach (Timer objTimer in m_colTimers)
                {
                    lTicks += objTimer.ElapsedTime.Ticks;
                    iCount++;
                }
                return iCount == 0 ? TimeSpan.Zero : new TimeSpan(lTicks / iCount);
            }
        }

        /// <summary>
        /// Starts the named timer, creating it on first use.
        /// </summary>
        public Timer StartTimer(string sTimerName)
        {
            Timer objTimer;
            lock (m_colTimers)
            {
                if (m_colTimers.ContainsKey(sTimerName))
                {
                    objTimer = m_colTimers[sTimerName];
                }
                else
                {
                    objTimer = new Timer(sTimerName, this);
                    m_colTimers.Add(sTimerName, objTimer);
                }
            }
            objTimer.Start();
            return objTimer;
        }

        /// <summary>
        /// Prints out the name of this group.
        /// </summary>
        public override string ToString()
        {
            return m_sGroupName;
        }
    }
}
