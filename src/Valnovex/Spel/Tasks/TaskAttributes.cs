/*
 * Keeps a task's attributes keyed by property name and offers linear lookups by source name or by
 * property name.
 */
using System;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Tasks
{
    public class TaskAttributes :
        Collection<TaskAttribute>
    {
        public TaskAttributes()
        {

        }

        /// <summary>
        /// The key is PropertyName, so FindByPropertyName scans for the same value the key holds.
        /// </summary>
        protected override string GenerateKey(TaskAttribute Value)
        {
            return Value.PropertyName;
        }

        /// <summary>
        /// Returns the first attribute whose source name matches exactly and case-sensitively, or
        /// null when none does.
        /// </summary>
        public TaskAttribute FindBySourceName(string sourceName)
        {
            foreach (TaskAttribute tA in this)
            {
                if (tA.SourcePropertyName.Equals(sourceName))
                {
                    return tA;
                }
            }
            return null;
        }

        public TaskAttribute FindByPropertyName(string propertyName)
        {
            foreach (TaskAttribute tA in this)
            {
                if (tA.PropertyName.Equals(propertyName))
                {
                    return tA;
                }
            }
            return null;
        }
    }
}
