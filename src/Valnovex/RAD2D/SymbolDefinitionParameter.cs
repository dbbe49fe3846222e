/*
 * Wraps one symbol definition parameter from the engine's COM object model as a disposable .NET
 * object with read-only properties for its values, units, referenced drawing object and parent
 * collection. Every getter reads through the private ComRadObject accessor, which throws a
 * stale-pointer exception once Dispose has released and cleared the COM reference. Each getter has
 * the same shape: optional start logging, then a single COM read inside a try whose failures go to
 * HandleRADError, then optional logging of the result. Values that are themselves COM objects come
 * back either from the shared wrapper cache or as newly constructed wrappers.
 */
using System;
using InteropRAD2D = Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents an SymbolDefinitionParameter object.
    /// </summary>
    public class SymbolDefinitionParameter : RADObject, IDisposable
    {
        /// <summary>
        /// The COM parameter this wrapper owns. The constructor sets it, and only Dispose clears
        /// it, after which ComRadObject throws.
        /// </summary>
        private InteropRAD2D.SymbolDefinitionParameter m_oComRadSymbolDefinitionParameter = null;
        /// <summary>
        /// Ensures the COM release in Dispose(bool) happens at most once across Dispose() and the
        /// finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadSymbolDefinitionParameter">COM SymbolDefinitionParameter object</param>
        internal SymbolDefinitionParameter(InteropRAD2D.SymbolDefinitionParameter oComRadSymbolDefinitionParameter)
        {
            // A null COM object is refused at construction, so a null field later always means the
            // wrapper has been disposed.
            if (oComRadSymbolDefinitionParameter == null) throw new System.ArgumentNullException("oComRadSymbolDefinitionParameter");
            m_oComRadSymbolDefinitionParameter = oComRadSymbolDefinitionParameter;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SymbolDefinitionParameter()
        {
            // Runs only when Dispose() was not called, and still releases the COM reference,
            // because Dispose(bool) frees it regardless of the flag.
            Dispose(false);
        }

        /// <summary>
        /// Gets the m_oComRadSymbolDefinitionParameter.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Rad2dStalePointerException"></exception>
        private InteropRAD2D.SymbolDefinitionParameter ComRadObject
        {
            get
            {
                // Turns any use after Dispose into a Rad2dStalePointerException before a COM call
                // is attempted.
                if (m_oComRadSymbolDefinitionParameter == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Action object is invalid/stale.");
                }

                return m_oComRadSymbolDefinitionParameter;
            }
        }

        /// <summary>
        /// Converts the .NET object to a COM object
        /// </summary>
        /// <returns>m_oComRadObject</returns>
        internal override object ComfromNet()
        {
            // Gives internal callers the raw COM object, still guarded by the stale check.
            return ComRadObject;
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.DefaultValue property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public double DefaultValue
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameter.DefaultValue", this, 1); }

                // Preset to 0, which is what the getter returns if the COM read does not complete
                // and HandleRADError does not throw.
                System.Double returnValue = 0;
                try
                {
                    returnValue = ComRadObject.DefaultValue;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.DefaultValue value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.DefaultValue");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.FormattedValue property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public string FormattedValue
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameter.FormattedValue", this, 1); }

                System.String returnValue = null;
                try
                {
                    // The engine's formatted text is passed through as it comes; this wrapper
                    // applies no formatting of its own.
                    returnValue = ComRadObject.FormattedValue;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.FormattedValue value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", "System.String", returnValue);
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.FormattedValue");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.Name property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public string Name
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameter.Name", this, 1); }

                System.String returnValue = null;
                try
                {
                    returnValue = ComRadObject.Name;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.Name value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", "System.String", returnValue);
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.Name");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.Parameter property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public DrawingObjectBase Parameter
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameter.Parameter", this, 1); }

                DrawingObjectBase returnValue = null;
                object drawingNewValue = null;
                try
                {
                    // The referenced parameter arrives as an untyped COM object. The wrapper cache
                    // is asked for its existing .NET wrapper, which is then cast to
                    // DrawingObjectBase, so an object of another type fails inside the try.
                    drawingNewValue = ComRadObject.Parameter;
                    returnValue = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(drawingNewValue);
                    // A cache miss is turned into RAD2dNullReturned and, like a failed cast, is
                    // handed to HandleRADError.
                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Could not return a valid object", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.Parameter value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", (Object)(DrawingObjectBase)returnValue);
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.Parameter");
                }

                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.Parent property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public override RADObject Parent
        {
            get 
            {
                if (m_bIsLogging)
                { m_log.LogFunctionStart("ComplexString2d.Parent", this, 1); }
                object obj = null;
                SymbolDefinitionParameters selement = null;
                InteropRAD2D.SymbolDefinitionParameters cActiveObject = null;
                InteropRAD2D.SymbolDefinitionParameter ochildActiveObject = null;
                try
                {
                    ochildActiveObject = ComRadObject;
                    obj = ochildActiveObject.Parent;
                    // The COM parent is cast to the SymbolDefinitionParameters interop type; a
                    // parent of another type fails the cast inside the try.
                    cActiveObject = (InteropRAD2D.SymbolDefinitionParameters)obj;
                    // Unlike Parameter, the parent is not taken from the wrapper cache: every read
                    // constructs a new SymbolDefinitionParameters wrapper that holds the COM
                    // collection and releases it when disposed.
                    selement = new SymbolDefinitionParameters(cActiveObject);
                    if (null == selement)
                    {
                        throw new RAD2dNullReturned("Could not return a valid SymbolDefinitionParameters object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (System.Collections.Generic.IEnumerable<SymbolDefinitionParameter>)selement);
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.Parent");
                }

                return selement;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.Type property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public SymbolParameterType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SymbolDefinitionParameter.Type", this, 1);
                }

                // Preset to igParameterTypeInvalid, which is the value returned if the COM read
                // does not complete and HandleRADError does not throw.
                SymbolParameterType returnValue = SymbolParameterType.igParameterTypeInvalid;
                try
                {
                    returnValue = (Valnovex.RAD2D.SymbolParameterType)ComRadObject.Type;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.Type value.");
                }

                if (m_bIsLogging)
                {
                    // Logs both the enum's type name and the member's name as strings.
                    m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.Type");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameter.UnitsType property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public UnitTypeConstants UnitsType
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameter.UnitsType", this, 1); }

                // Preset to igUnitAngle, which is the value returned when the COM read does not
                // complete and HandleRADError does not throw.
                UnitTypeConstants returnValue = UnitTypeConstants.igUnitAngle;
                try
                {
                    returnValue = (Valnovex.RAD2D.UnitTypeConstants)ComRadObject.UnitsType;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameter.UnitsType value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    m_log.LogFunctionEnd("SymbolDefinitionParameter.UnitsType");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Implements the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Prevents the finalizer from running Dispose(false) again once this call has released
            // the COM object.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implements the IDisposable interface
        /// </summary>
        /// <param name="bDisposing">true to dispose of the object resources. </param>
        protected void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                if (null != m_oComRadSymbolDefinitionParameter)
                {
                    // Drops the runtime callable wrapper's reference count to zero. Nulling the
                    // field afterwards is what makes ComRadObject treat the wrapper as stale.
                    int refcount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbolDefinitionParameter);
                    m_oComRadSymbolDefinitionParameter = null;
                }

                m_bDisposed = true;
            }
        }
    }
}
