/*
 * Collects the exceptions raised for one task, keyed by exception message, so exceptions with the
 * same message share one key.
 */
using System;

using SPELException = Valnovex.Spel.Exceptions.SPELBaseException;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Describes a collection of exceptions in a task. Its key
    /// is the message of the exception.
    /// </summary>
    public class TaskExceptions :
        SpelUtilities.Collections.Generic.Collection<SPELException>
    {
        private Task m_objOwnerTask;

        protected override string GenerateKey(SPELException Value)
        {
            return Value.Message;
        }

        /// <summary>
        /// Marked obsolete as an error so callers cannot supply their own key: a call here fails to
        /// compile, and Add(value) must be used instead.
        /// </summary>
        [Obsolete("Do not send a key. It will be auto generated from the message.", true)]
        public new void Add(string key, SPELException value)
        {
            base.Add(key, value);
        }

        public Task OwnerTask
        {
            get { return m_objOwnerTask; }
            private set { m_objOwnerTask = value; }
        }

        public TaskExceptions(Task objOwnerTask)
        {
            OwnerTask = objOwnerTask;
            // Duplicate messages are handled with the ReplaceValue setting of the base collection.
            DuplicateKeyBehaviour = SpelUtilities.Collections.Generic.DuplicateKeyBehaviour.ReplaceValue;
        }
    }
}
