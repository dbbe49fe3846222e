/*
 * Defines the exception that the plant connection code throws when opening a plant fails, or when
 * an export or import is started without a live connection. The form catches it apart from other
 * errors so it can show a connection message instead of the raw text. It adds no fields, so every
 * constructor only forwards to Exception. The private deserializing constructor and the
 * GetObjectData override let instances cross binary serialization, which a Serializable custom
 * exception needs.
 */
namespace SPELTypicalCBDutil.CustomExceptions
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Represents connection exception.
    /// </summary>
    [Serializable]
    public sealed class ConnectionException : Exception, ISerializable
    {
        /// <summary>
        /// Initializes a new instance of the ConnectionException class.
        /// </summary>
        public ConnectionException()
        {
            // No code goes here.
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ConnectionException(string message)
            : base(message)
        {
            // No code goes here.
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionException class.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The exception inner exception.</param>
        public ConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
            // No code goes here.
        }

        /// <summary>
        /// Initializes a new instance of the ConnectionException class.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        private ConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // No code goes here.
        }

        /// <summary>
        /// Core serialization function for exceptions.
        /// </summary>
        /// <param name="info">Contains information related to serialization and deserialization.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream.</param>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // No state beyond the base exception's is kept, so the base call writes everything the
            // private deserializing constructor reads back.
            base.GetObjectData(info, context);
        }
    }
}
