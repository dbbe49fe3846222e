/*
 * Exception for business object failures that carries an error number and a message. When built
 * from a COM business object, it also holds a snapshot of that object's data pile: application,
 * database type and version, data dictionary, last error, name, and the plant and active project
 * tags. The internal constructor takes the message from the object's LastErrorMessage and then
 * copies the data pile details through Init. The other constructors leave those details null.
 * Callers can only read the properties; they are set only during construction.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;
    using System.Runtime.Serialization;
    using InteropSPELBusinessInf;
    using Valnovex.BELTEVIK;
    using Valnovex.Spel.Exceptions;
    using Valnovex.Spel.SpelItems;

    // Summary:
    //     An exception class used throughout the SPEL API libraries.
    [Serializable]
    public class SPELBOException : SPELBaseException
    {
        /// <summary>
        /// Text returned by Message, as given to the constructor.
        /// </summary>
        private string _Message;

        /// <summary>
        /// These fields hold the data pile snapshot behind the DP properties.
        /// </summary>
        private string m_sDPActiveProjectName;
        private string m_sDPApplicationName;
        private string m_sDPDataBaseType;
        private string m_sDPDatabaseVersion;
        private string m_sDPDataDictionaryName;
        private string m_sDPDataDictionaryVersion;
        private string m_sDPLastErrorMessage;
        private string m_sDPName;
        private string m_sDPThePlantName;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SPELBOException"/> class.
        /// </summary>
        /// <param name="errorNumber">The error number.</param>
        /// <param name="message">The message.</param>
        public SPELBOException(int errorNumber, string message)
            : this( errorNumber, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SPELBOException"/> class.
        /// </summary>
        /// <param name="errorNumber">The error number.</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public SPELBOException(int errorNumber, string message, Exception inner)
            :base(inner)
        {
            // The inner exception goes to the base constructor; the number and text are kept here.
            this.ErrorNumber        = errorNumber;
            this._Message           = message;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the message is set before Init reads
        /// the data pile. A null comBO fails before Init runs.
        /// </summary>
        internal SPELBOException(int errorNumber, IBOCommon comBO)
            : this(errorNumber, comBO.LastErrorMessage)
        {
            Init(comBO);
        }

        private void Init(IBOCommon comBO)
        {
            // These reads are outside the try block, so a failure in any of them propagates out of
            // the constructor.
            ISPDataPile dataPile  = comBO.BoDataPile;
            this.DPApplicationName       = dataPile.ApplicationName;
            // The database type is stored as the text form of its value.
            this.DPDataBaseType          = dataPile.DatabaseType.ToString();
            this.DPDatabaseVersion       = dataPile.DatabaseVersion;
            this.DPDataDictionaryName    = dataPile.DataDictionaryName;
            this.DPDataDictionaryVersion = dataPile.DataDictionaryVersion;
            this.DPLastErrorMessage      = dataPile.LastErrorMessage;
            this.DPName                  = dataPile.Name;
            
            try
            {
                // The plant and project names are the ItemTag attribute of the item wrapped around
                // the data pile object; a missing object gives an empty string.
                if (!object.ReferenceEquals(dataPile.ThePlant, null))
                {
                    this.DPThePlantName          = SpelItems.Factory.CreateSPELItem(dataPile.ThePlant).Attributes["ItemTag"].ValueAsString;
                }
                else
                {
                    this.DPThePlantName = string.Empty;
                }

                if (!object.ReferenceEquals(dataPile.ActiveProject, null))
                {
                    this.DPActiveProjectName = SpelItems.Factory.CreateSPELItem(dataPile.ActiveProject).Attributes["ItemTag"].ValueAsString;
                }
                else
                {
                    this.DPActiveProjectName = string.Empty;
                }

            }
            catch (Exception)
            {
                // Can't do anything here. Sometimes accessing ThePlant or ActiveProject from the DataPile can cause an exception. 
                this.DPThePlantName      = string.Empty;
                // Any failure clears both names, including a plant name that was read before the
                // failure.
                this.DPActiveProjectName = string.Empty;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SPELBOException class with serialized data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        protected SPELBOException(SerializationInfo info, StreamingContext context)
            :base(info, context)
        {
            this._Message                = info.GetString("_Message");
            this.ErrorNumber             = info.GetInt32("ErrorNumber");
            this.m_sDPActiveProjectName  = info.GetString("m_sDPActiveProjectName");
            this.m_sDPApplicationName    = info.GetString("m_sDPApplicationName");
            this.m_sDPDataBaseType       = info.GetString("m_sDPDataBaseType");
            this.m_sDPDatabaseVersion    = info.GetString("m_sDPDatabaseVersion");
            this.m_sDPDataDictionaryName = info.GetString("m_sDPDataDictionaryName");
            this.m_sDPDataDictionaryVersion = info.GetString("m_sDPDataDictionaryVersion");
            this.m_sDPLastErrorMessage   = info.GetString("m_sDPLastErrorMessage");
            this.m_sDPName               = info.GetString("m_sDPName");
            this.m_sDPThePlantName       = info.GetString("m_sDPThePlantName");
        }

        /// <summary>
        /// Stores the message, error number and data pile details with the base exception data.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo that receives the serialized object data.</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext that contains contextual information about the source or destination.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("_Message", this._Message);
            info.AddValue("ErrorNumber", this.ErrorNumber);
            info.AddValue("m_sDPActiveProjectName", this.m_sDPActiveProjectName);
            info.AddValue("m_sDPApplicationName", this.m_sDPApplicationName);
            info.AddValue("m_sDPDataBaseType", this.m_sDPDataBaseType);
            info.AddValue("m_sDPDatabaseVersion", this.m_sDPDatabaseVersion);
            info.AddValue("m_sDPDataDictionaryName", this.m_sDPDataDictionaryName);
            info.AddValue("m_sDPDataDictionaryVersion", this.m_sDPDataDictionaryVersion);
            info.AddValue("m_sDPLastErrorMessage", this.m_sDPLastErrorMessage);
            info.AddValue("m_sDPName", this.m_sDPName);
            info.AddValue("m_sDPThePlantName", this.m_sDPThePlantName);
        }
        #endregion

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        public override string Message
        {
            // Returns the constructor's text; for the internal constructor, this is the business
            // object's LastErrorMessage at the time of construction.
            get { return _Message; }
        }

        #region SPDataPile info

        /// <summary>
        /// Each DP property holds a copy taken by Init when the exception was built from a business
        /// object, and is null for the other constructors.
        /// </summary>
        public string DPActiveProjectName
        {
            get { return m_sDPActiveProjectName; }
            private set { m_sDPActiveProjectName = value; }
        }

        public string DPApplicationName
        {
            get { return m_sDPApplicationName; }
            private set { m_sDPApplicationName = value; }
        }

        public string DPDataBaseType
        {
            get { return m_sDPDataBaseType; }
            private set { m_sDPDataBaseType = value; }
        }

        public string DPDatabaseVersion
        {
            get { return m_sDPDatabaseVersion; }
            private set { m_sDPDatabaseVersion = value; }
        }

        public string DPDataDictionaryName
        {
            get { return m_sDPDataDictionaryName; }
            private set { m_sDPDataDictionaryName = value; }
        }

        public string DPDataDictionaryVersion
        {
            get { return m_sDPDataDictionaryVersion; }
            private set { m_sDPDataDictionaryVersion = value; }
        }

        public string DPLastErrorMessage
        {
            get { return m_sDPLastErrorMessage; }
            private set { m_sDPLastErrorMessage = value; }
        }

        public string DPName
        {
            get { return m_sDPName; }
            private set { m_sDPName = value; }
        }

        public string DPThePlantName
        {
            get { return m_sDPThePlantName; }
            private set { m_sDPThePlantName = value; }
        }
        #endregion

        /// <summary>
        /// Gets the error number.
        /// </summary>
        /// <value>The error number.</value>
        public int ErrorNumber
        {
            // Set only by the constructors that take an error number.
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
