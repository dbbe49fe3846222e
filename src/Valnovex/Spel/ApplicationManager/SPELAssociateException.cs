/*
 * Exception that carries an error number and a caller-supplied message, which Message returns in
 * place of the base exception's message. Both constructors that take a message end in the
 * three-argument one, which passes the inner exception to the base and stores the number and text.
 * The base class's resource members are given empty values.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;
    using System.Runtime.Serialization;
    using Valnovex.Spel.Exceptions;

    [Serializable]
    public class SPELAssociateException : SPELBaseException
    {
        /// <summary>
        /// Text returned by Message; set only by the constructors that take a message.
        /// </summary>
        private string _Message;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SPELAssociateException"/> class.
        /// </summary>
        /// <param name="errorNumber">The error number.</param>
        /// <param name="message">The message.</param>
        public SPELAssociateException(int errorNumber, string message)
            : this( errorNumber, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SPELAssociateException"/> class.
        /// </summary>
        /// <param name="errorNumber">The error number.</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SPELAssociateException(int errorNumber, string message, Exception inner)
            :base(inner)
        {
            // The inner exception goes to the base constructor; the number and text are kept here.
            this.ErrorNumber        = errorNumber;
            this._Message           = message;
        }

        /// <summary>
        /// Initializes a new instance of the SPELAssociateException class with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected SPELAssociateException(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            this.ErrorNumber        = info.GetInt32("SPELAssociateErrorNumber");
            this._Message           = info.GetString("SPELAssociateMessage");
        }
        #endregion

        /// <summary>
        /// Sets the SerializationInfo with the error number and message in addition to the base data.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data.</param>
        /// <param name="context">The StreamingContext that contains contextual information.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SPELAssociateErrorNumber", this.ErrorNumber);
            info.AddValue("SPELAssociateMessage", this._Message);
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public override string Message
        {
            // Returns the text given to the constructor, which is null when the caller passed
            // null.
            get { return _Message; }
        }

        /// <summary>
        /// Gets the error number.
        /// </summary>
        /// <value>The error number.</value>
        public int ErrorNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// These return an empty name, zero and null for the base class's resource members; the
        /// text callers see comes from the overridden Message.
        /// </summary>
        protected override string ResourceName { get { return ""; } }
        protected override int ResourceNumber { get { return 0; } }
        protected override string[] ResourceParams { get { return null; } }

    }
}
