/*
 * Wraps one COM sheet variable as a DrawingObjectBase. Callers can read and write its value,
 * formatted value, formula, name, unit type and property flags, and read its object type. The COM
 * object is held by the base class, and each property reaches it through ComRadVariable. That
 * accessor casts it to the COM variable type and raises a stale-pointer exception when it is gone.
 * Every accessor follows the same sequence: optional start logging, one COM get or set inside a
 * try, errors sent to HandleRADError with a property-specific message, and end logging. Disposal
 * runs this class's guard once and then hands off to the base class.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Create a Variable object in a drawing sheet.
    /// </summary>
    /// <remarks>
    /// </remarks>
    [System.Diagnostics.DebuggerDisplay("Variable: {Key(false)}")]
    public class Variable : DrawingObjectBase
    {

        #region Members
        /// <summary>
        /// Guards this class's Dispose(bool) so that base.Dispose is called at most once from here.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Constructor for the Variable object.
        /// </summary>
        /// <param name="variable">
        /// Interop.RAD2D.Variable reference to the COM Variable object.
        /// </param> 
        /// <param name="radObjectType">
        /// Interop.RAD2D.ObjectType
        /// </param>
        /// <param name="oidRoadmap">
        /// String
        /// </param> 
        /// <param name="readOnlyFlag">
        /// Bool
        /// </param> 
       internal Variable(Valnovex.RAD2D.Interop.RAD2D.Variable variable, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base (variable, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        //Destructor used to ensure that Dispose is called
        ~Variable()
        {
            // Finalizer path. It runs only if Dispose() was never called, and it passes false so
            // the dispose-only work is skipped.
            Dispose(false);
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Underlying COM Variable object
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Variable ComRadVariable

        {
            get 
            {
                // An explicit cast of a null base object yields null rather than throwing, and the
                // check below turns that into Rad2dStalePointerException. A non-null object that
                // is not a COM variable would make the cast itself throw InvalidCastException.
                Valnovex.RAD2D.Interop.RAD2D.Variable oVariable = (Valnovex.RAD2D.Interop.RAD2D.Variable)ComRadObject;
                if (oVariable == null)                 
                    throw new Rad2dStalePointerException("Variable.ComRadVariable: Variable is invalid/stale.", m_log);
                return oVariable;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Like the Value property, this property returns a variable's current value, 
        /// but the value string is formatted according to its UnitsType, with the appropriate unit symbol included.
        /// </summary>
        /// <remarks>
        /// This member is read/write.
        /// </remarks>
        /// <returns>System.String</returns>
        public string FormattedValue
        {

            get
            {
                string sRtnValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.FormattedValue", this, 1);
                }

                try
                {
                    // Returns the text exactly as COM formats it, including the unit symbol, since
                    // no formatting happens in the managed layer.
                    sRtnValue = ComRadVariable.FormattedValue;
                }
                catch (Exception ex)
                {
                    // The COM error text is appended to a property-specific prefix before
                    // HandleRADError sees it, so the log shows which property failed.
                    string strErrMsg = "Variable.FormattedValue Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sRtnValue ?? string.Empty);
                    m_log.LogFunctionEnd("Variable.FormattedValue");
                }

                // Returns null if a failure was handled without throwing.
                return (sRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.FormattedValue", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // The string is passed to COM as is, and the managed layer neither parses nor
                    // validates it.
                    ComRadVariable.FormattedValue = value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.FormattedValue Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.FormattedValue");
                }

            }

        }

        /// <summary>
        /// Allows you to set a variable, define a constraint, or provide a variable value when a drawing is generated.  
        /// Consider the Top View of the Bracket Copy; we'll set the variable Length with the formula View_Up.L+View_Up.B. 
        /// Note:  To get/set a non-graphics variable, you must connect to a part document and call the Variable.Formula-like properties.                
        /// If you wish to lock the value of the variable during auto-updates, you must first set the Variable.Properties IgVarPropLocked property flag to True.
        /// </summary>
        /// <remarks>
        /// This member is read/write.
        /// </remarks>
        /// <returns>System.String</returns>
        public string Formula
        {

            get
            {
                string sRtnValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Formula", this, 1);
                }

                try
                {
                    // Formula text comes back exactly as COM stores it.
                    sRtnValue = ComRadVariable.Formula;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Formula Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sRtnValue ?? string.Empty);
                    m_log.LogFunctionEnd("Variable.Formula");
                }

                return (sRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Formula", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // No managed check is made on the formula text, so any error in it surfaces
                    // from COM and goes to HandleRADError.
                    ComRadVariable.Formula = value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Formula Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.Formula");
                }

            }

        }

        /// <summary>
        /// Get or set the name of a sheet variable.
        /// </summary>
        /// <remarks>
        /// This member is read/write.
        /// </remarks>
        /// <returns>System.String</returns>
        public string Name
        {

            get
            {
                string sRtnValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Name", this, 1);
                }

                try
                {
                    // Read fresh from COM on every call; the wrapper keeps no copy of the name.
                    sRtnValue = ComRadVariable.Name;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Name Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sRtnValue ?? string.Empty);
                    m_log.LogFunctionEnd("Variable.Name");
                }

                return (sRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // Renaming goes straight to COM, and a rejected name surfaces as a COM
                    // exception routed to HandleRADError.
                    ComRadVariable.Name = value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Name Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.Name");
                }

            }

        }

        /// <summary>
        /// The properties of a variable are defined by bit settings in the Properties component. For example, uf-defined variables have a unique VariableProperties setting, which cannot be altered. 
        /// </summary>
        public VariablePropertiesConstants Properties
        {

            get
            {
                // This default is returned only if the COM read fails and HandleRADError returns,
                // so it is not a reading of the variable.
                VariablePropertiesConstants riRtnValue = VariablePropertiesConstants.igVarPropMaskVisible;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Properties", this, 1);
                }

                try
                {
                    riRtnValue = (Valnovex.RAD2D.VariablePropertiesConstants)ComRadVariable.Properties;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Properties Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", riRtnValue.GetType().ToString(), riRtnValue.ToString());
                    m_log.LogFunctionEnd("Variable.Properties");
                }

                return (riRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Properties", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The whole flag set is replaced in one assignment. To change one flag, a
                    // caller reads Properties, adjusts that bit and writes the combined value
                    // back.
                    ComRadVariable.Properties = (Valnovex.RAD2D.Interop.RAD2D.VariablePropertiesConstants)value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Properties Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.Properties");
                }

            }

        }

        /// <summary>
        /// Returns the variable's type. 
        /// </summary>
        public override ObjectType Type
        {

            get
            {
                // A placeholder that survives only when the COM read fails and HandleRADError
                // returns.
                Valnovex.RAD2D.ObjectType riRtnValue = Valnovex.RAD2D.ObjectType.igUnknownType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Type", this, 1);
                }

                try
                {
                    // This override asks the COM variable directly and does not use the object
                    // type passed to the constructor.
                    riRtnValue = (ObjectType)ComRadVariable.Type;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Type Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", riRtnValue.GetType().ToString(), riRtnValue.ToString());
                    m_log.LogFunctionEnd("Variable.Type");
                }

                return (riRtnValue);
            }
        }

        /// <summary>
        /// Sets or returns the variable's unit type. 
        /// The formatting of a variable's value (through the FormattedValue property) 
        /// occurs based on the unit type selected, including the unit symbol and 
        /// appropriate background and unit calibration settings.
        /// </summary>
        public UnitTypeConstants UnitsType
        {

            get
            {
                // new UnitTypeConstants() is the enum's zero value, and it is returned only if the
                // COM read fails and HandleRADError returns.
                Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants riRtnValue = new Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants();

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.UnitsType", this, 1);
                }

                try
                {
                    riRtnValue = ComRadVariable.UnitsType;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.UnitsType Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    // This log line records the value already read, labelled with its enum type.
                    m_log.LogParameter("Return", riRtnValue.GetType().ToString(), riRtnValue.ToString());
                    m_log.LogFunctionEnd("Variable.UnitsType");
                }

                return ((Valnovex.RAD2D.UnitTypeConstants)riRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.UnitsType", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // Assigned directly to COM, with no managed check limiting the value to the
                    // defined enum members.
                    ComRadVariable.UnitsType = (Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.UnitsType Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.UnitsType");
                }

            }

        }

        /// <summary>
        /// Get or set the value of a graphics variable. 
        /// When an unloaded sheet includes variables, those variable values are computed only as the sheet is loaded for view. 
        /// In this situation, attempts to return or set the value of variables will fail, as no graphics object exists to reference. 
        /// To avoid these failures, call the Sheet.GenerateVariableValues method.  
        /// </summary>
        /// <remarks>
        /// This member is read/write.
        /// </remarks>
        /// <returns>System.Double</returns>
        public double Value
        {

            get
            {
                // Zero is only a fallback for a handled COM failure, so a returned 0 does not by
                // itself mean that the variable's value is zero.
                double dRtnValue = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Value", this, 1);
                }

                try
                {
                    // Read directly from COM each time and not cached in the wrapper, so
                    // consecutive reads can differ if the drawing changes in between.
                    dRtnValue = ComRadVariable.Value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Value Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRtnValue.ToString());
                    m_log.LogFunctionEnd("Variable.Value");
                }

                return (dRtnValue);
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variable.Value", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // Assigned to COM as a double with no managed range check.
                    ComRadVariable.Value = value;
                }
                catch (Exception ex)
                {
                    string strErrMsg = "Variable.Value Property Failed" + ex.Message.ToString();
                    HandleRADError(ex, strErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Variable.Value");
                }

            }

        }

        #endregion // end  Properties

        #region IDisposable Members

        /// <summary>
        /// Release Variable object.
        /// </summary>
        /// <remarks>
        /// </remarks>
        internal override void Dispose()
        {
            // Runs the disposal chain once, then suppresses the finalizer, which would otherwise
            // call Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the Variable object
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This guard means repeated Dispose calls neither rerun this logic nor call
            // base.Dispose again.
            if (m_bDisposed == false)
            {
                if (disposing == true)
                {
                    // dispose-only, i.e. non-finalizable logic
                }
                // The COM object was handed to the base constructor, so releasing it is left to
                // base.Dispose. Keeping the call inside the guard means it runs at most once from
                // here.
                base.Dispose(disposing);
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
