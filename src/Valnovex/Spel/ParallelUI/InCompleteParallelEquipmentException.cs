/*
 * Signals that a parallel-equipment pairing was left incomplete. It can carry the offending
 * RowItem for the caller to inspect. The resource name and number overrides give the base class a
 * fixed pair for every instance.
 */
using System;
using System.Runtime.Serialization;
using Valnovex.Spel.Exceptions;

namespace Valnovex.Spel.ParallelUI
{
    /// <summary>
    /// Raised when parallel equipment is assigned without complete information
    /// </summary>
    [Serializable]
    public class InCompleteParallelEquipmentException : SPELBaseException
    {
        public InCompleteParallelEquipmentException()
        {
        }

        public InCompleteParallelEquipmentException(Exception inner)
            : base(inner)
        {
        }
        /// <summary>
        /// No constructor assigns this, including the deserialization one. Callers set it after
        /// construction.
        /// </summary>
        public RowItem RowItem { get; set; }
        // Deserialization constructor - used to deserialize an object so that it can be transmitted across a communication channel
        protected InCompleteParallelEquipmentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #region  Resources
        /// <summary>
        /// Each instance returns the same name and number to the base class, whichever constructor
        /// built it.
        /// </summary>
        protected override string ResourceName
        {
            get { return "SPELCommands"; }
        }
        protected override int ResourceNumber
        {
            get { return 1188; }
        }
        #endregion
    }
}
