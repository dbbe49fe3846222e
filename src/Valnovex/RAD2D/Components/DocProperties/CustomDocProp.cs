/*
 * Wraps one custom document property COM object so callers can read its name and type and read or
 * write its value. Every accessor follows the same steps. It logs a start entry if logging was on
 * when the wrapper was built. It then calls the COM object inside a try and sends any exception to
 * Logger.HandleRADError. Finally it logs the result and returns a local that keeps its starting
 * value when the call failed and the handler returned. The wrapper either creates its own COM
 * object or adopts one handed in by CustomDocProps, and in both cases Dispose or the finalizer
 * releases it through Marshal.FinalReleaseComObject.
 */
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Logging;
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Components.DocProperties
{
    /// <summary>
    /// Description:
    /// This class provides access to the properties of each custom document property
    /// This class wraps the igrDocProperties.CustomDocProps COM.
    /// </summary>
    public class CustomDocProp
    {
        #region Private Members

        /// <summary>
        /// The wrapped COM object. It is null after disposal, so later property calls fail inside
        /// their try blocks and are routed to HandleRADError.
        /// </summary>
        Interop.Components.DocProperties.CustomDocProp m_ObjCustomDocProp = null;
        /// <summary>
        /// Read from the shared log once in the constructor; this instance does not check it again
        /// later.
        /// </summary>
        protected bool m_bIsLogging = false;
        /// <summary>
        /// Makes Dispose(bool) run its release only once, whether it is reached from Dispose or
        /// from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Reference to RADAutomationLog class for Logging and Error Handling
        /// </summary>
        private Logging.RADAutomationLog m_log = ErrorLogger.Logger.m_log;

        #endregion

        #region Constructors and Destructor
        //***********************************************************
        // METHOD           New for CustomDocProp Class
        // DESC             Initializes a new instance of the CustomDocProp class.
        //***********************************************************
        public CustomDocProp()
        {
            m_bIsLogging = m_log.IsLogging();

            // Creates a fresh COM object that this wrapper owns from the start.
            m_ObjCustomDocProp = new Interop.Components.DocProperties.CustomDocPropClass();
        }

        //***********************************************************
        // METHOD           New for CustomDocProp Class
        // DESC             Initializes a new instance of the CustomDocProp class.
        //***********************************************************
        public CustomDocProp(Interop.Components.DocProperties.CustomDocProp objCom)
        {
            m_bIsLogging = m_log.IsLogging();

            // Adopts an existing COM object, as CustomDocProps.Add and its indexers do. From here
            // on, this wrapper's Dispose or finalizer releases it.
            m_ObjCustomDocProp = objCom;
        }

        /// <summary>
        /// destructor.
        /// </summary>
        /// <remarks>Make sure construtor with Dispose(false)</remarks>
        ~CustomDocProp()
        {
            // Runs when the wrapper is collected without Dispose having been called, and takes the
            // same release path. Dispose is internal, so code outside this assembly depends on
            // this finalizer to release the COM object.
            Dispose(false);
        }

        /// <summary>
        /// Method to get underlying COM object 
        /// </summary>
        /// <returns></returns>
        internal Interop.Components.DocProperties.CustomDocProp GetCustomDocProp()
        {

            // Hands out the raw COM object without giving up ownership; it is still released when
            // this wrapper is disposed or finalized.
            return m_ObjCustomDocProp;
        }

        /// <summary>
        /// Method to set underlying COM object
        /// </summary>
        /// <param name="objCustomDocProp"></param>
        internal void SetCustomDocProp(Interop.Components.DocProperties.CustomDocProp objCustomDocProp)
        {
            // Replaces the wrapped object without releasing the previous one; the new object
            // becomes the one Dispose releases.
            m_ObjCustomDocProp = objCustomDocProp;
        }

        #endregion

        #region Public Properties

        // <summary>
        /// Returns the name of the custom property.
        /// Property        Name
        /// </summary>
        public string Name
        {
            get
            {
                string strName = null;

                if (m_bIsLogging) m_log.LogFunctionStart("CustomDocProp.Name", this, 1);

                // If the COM read throws and HandleRADError returns, strName stays null and the
                // getter returns that null.
                try
                {
                    //Read Access:Call interop method
                    strName = m_ObjCustomDocProp.Name;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProp.Name wrapper method.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.String", strName ?? string.Empty);
                    m_log.LogFunctionEnd("CustomDocProp.Name");
                }

                return strName;
            }
        }

        /// <summary>
        /// Returns the type of the custom property
        /// Property        Type
        /// </summary>
        public PropertyTypeConstants Type
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("CustomDocProp.Type", this, 1);

                // Fallback returned when the COM read fails and the handler returns, so a failed
                // read looks like a string-typed property.
                PropertyTypeConstants pType = PropertyTypeConstants.igPropertyString;

                // The COM integer is cast to the enum without a range check. A value that matches
                // no member, such as 9, passes through and is logged by ToString as the bare
                // number.
                try
                {
                    //Read Access:Call interop method
                    pType = (PropertyTypeConstants)m_ObjCustomDocProp.Type;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProp.Type wrapper method.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", pType.ToString());
                    m_log.LogFunctionEnd("CustomDocProp.Type");
                }

                return pType;
            }
        }

        /// <summary>
        /// Provides the property value for the custom document property.
        /// Property       Value
        /// </summary>
        public Object Value
        {
            get
            {

                if (m_bIsLogging) m_log.LogFunctionStart("CustomDocProp.Value", this, 1);
                // Stays null if the COM read fails and HandleRADError returns.
                Object objReturnVal = null;
                try
                {
                    //Read Access:Call interop method
                    objReturnVal = m_ObjCustomDocProp.Value;

                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CustomDocProp.Value wrapper method.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", Convert.ToString(objReturnVal));
                    m_log.LogFunctionEnd("CustomDocProp.Value");
                }

                return objReturnVal;
            }

            set
            {
                if (m_bIsLogging) m_log.LogFunctionStart("CustomDocProp.Value", this, 1);

                try
                {
                    // The value is passed to COM as given; no conversion to the property's Type is
                    // done here.
                    m_ObjCustomDocProp.Value = value;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in setting CustomDocProp.Value wrapper method.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", Convert.ToString(value));
                    m_log.LogFunctionEnd("CustomDocProp.Value");
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disposes RAD custom document property object.
        /// </summary>
        /// <remarks>Clients don't have access to this function.</remarks>
        internal void Dispose()
        {
            Dispose(true); // true: safe to free managed resources and call function is not from destructor
            // Takes this object off the finalization queue, because its COM reference has already
            // been released.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///  Deallocates the backing RadRef associated with this object
        /// </summary>
        /// <param name="bool bDisposing"> true: safe to free managed resources and call function is not from destructor
        /// false: dont free managed reources since function is called from destructor.
        /// </param>
        protected void Dispose(bool bDisposing)
        {
            // Both the Dispose path and the finalizer path release the COM object; bDisposing is
            // not consulted.
            if (!this.m_bDisposed)
            {
                if (m_ObjCustomDocProp != null)
                {
                    // FinalReleaseComObject drops the runtime wrapper's whole reference count at
                    // once. Any other managed reference to the same COM wrapper then becomes
                    // unusable, including one obtained through GetCustomDocProp.
                    Marshal.FinalReleaseComObject(m_ObjCustomDocProp);
                    m_ObjCustomDocProp = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
