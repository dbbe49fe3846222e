/*
 * Two serializable exception types with the standard constructor set: no arguments, a message, a
 * message with an inner exception, and the protected serialization constructor. They add no
 * members of their own, so callers can tell them apart only by type.
 */
using System;
using SpelUtilities.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Pelrenor.Debugging.Controls.Forms;

namespace Pelrenor.Debugging.Timers
{
    [Serializable()]
    public class TaskAlreadyStartedException : System.Exception
    {
        public TaskAlreadyStartedException() : base() { }
        public TaskAlreadyStartedException(string message) : base(message) { }
        public TaskAlreadyStartedException(string message, System.Exception inner) : base(message, inner) { }

        /// <summary>
        /// Used when the exception is deserialized, for example across a remoting boundary, to
        /// restore the base Exception state.
        /// </summary>
        protected TaskAlreadyStartedException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    [Serializable()]
    public class DefaultGroupException : System.Exception
    {
        public DefaultGroupException() : base() { }
        public DefaultGroupException(string message) : base(message) { }
        public DefaultGroupException(string message, System.Exception inner) : base(message, inner) { }

        protected DefaultGroupException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
