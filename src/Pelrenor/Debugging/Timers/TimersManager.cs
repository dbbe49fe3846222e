/*
 * Keeps every timer group of the process by name. GetGroup creates a group on first use;
 * StartTimer starts a timer of the default group; RemoveGroup drops a group, but the default group
 * stays (DefaultGroupException). GroupsChanged reports each group added or removed.
 */
namespace Pelrenor.Debugging.Timers
{
    using SpelUtilities.Collections.Generic;

    /// <summary>
    /// Tracks all the timer groups.
    /// </summary>
    public static class TimersManager
    {
        /// <summary>
        /// Name of the group that holds timers started without a group.
        /// </summary>
        public const string DefaultGroupName = "Default";

        private static TimersGroupsCollection m_colGroups = new TimersGroupsCollection();

        private static ReadOnlyTimersGroupsCollection m_colReadOnlyGroups = new ReadOnlyTimersGroupsCollection(m_colGroups);

        /// <summary>
        /// Occurs once the groups collection changes.
        /// </summary>
        public static event CollectionChangedEventHandler<TimersGroup> GroupsChanged
        {
            add { m_colGroups.CollectionChanged += value; }
            remove { m_colGroups.CollectionChanged -= value; }
        }

        /// <summary>
        /// Gets all the groups.
        /// </summary>
        public static ReadOnlyTimersGroupsCollection AllGroups
        {
            get { return m_colReadOnlyGroups; }
        }

        /// <summary>
        /// Gets the named group, creating it on first use.
        /// </summary>
        public static TimersGroup GetGroup(string sGroupName)
        {
            lock (m_colGroups)
            {
                if (!m_colGroups.ContainsKey(sGroupName))
                    m_colGroups.Add(sGroupName, new TimersGroup(sGroupName));
                return m_colGroups[sGroupName];
            }
        }

        /// <summary>
        /// Starts the named timer of the default group.
        /// </summary>
        public static Timer StartTimer(string sTimerName)
        {
            return GetGroup(DefaultGroupName).StartTimer(sTimerName);
        }

        /// <summary>
        /// Removes the named group; the default group can't be removed.
        /// </summary>
        public static void RemoveGroup(string sGroupName)
        {
            if (sGroupName == DefaultGroupName)
                throw new DefaultGroupException("The default timers group can't be removed.");
            lock (m_colGroups)
            {
                m_colGroups.Remove(sGroupName);
            }
        }
    }
}
