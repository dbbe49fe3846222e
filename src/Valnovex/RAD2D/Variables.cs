/*
 * Wraps a COM Variables collection so that .NET callers can add, edit, rename, look up, translate,
 * query and enumerate a document's variables and dimensions. Every public member follows the same
 * path. It optionally logs entry, refuses null inputs with RAD2dInvalidInput, reaches the COM
 * object through ComRadObject, turns any COM result into its wrapper through
 * ApplicationStarter.WrapperCacheManager, passes any exception to HandleRADError, then optionally
 * logs the result and returns it. The only state is the COM reference. The constructor sets it
 * once and Dispose releases it. Enumeration walks the zero-based int indexer, which shifts each
 * index to the one-based COM index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /******************************************************************************
     * @class:          Variables
     * @file:           Variables.cs
     * @description:    Variables is the object used to encapsulate AssumptionVariable and
     *                  user-created variables.
     ******************************************************************************/
    /// <summary>
    /// This class manipulates Variables.
    /// </summary>
    public class Variables : RADObject, IEnumerable<Variable>
    {
        /// <summary>
        /// The corresponding Variables object in RADnet or console.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Variables m_oComRadVariables = null;
        /// <summary>
        /// Set once Dispose(bool) has run, so a second Dispose call, or the finalizer, never
        /// releases the COM object again.
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructors, Destructor

        /**
         * The constructor.
         */
        internal Variables(Valnovex.RAD2D.Interop.RAD2D.Variables oComRadVariables)
        {
            // A null COM collection is refused, so every instance starts with a live COM
            // reference. m_log and m_bIsLogging come from RADObject.
            if (oComRadVariables == null)
            {
                throw new RAD2dInvalidInput("Variables.Variables: Improper Initialization of Variables Collection!!", m_log);
            }
            m_oComRadVariables = oComRadVariables;
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization. Passing
        /// false still releases the COM object, since Dispose(bool) releases it on both paths.
        /// </summary>
        ~Variables()
        {
            Dispose(false);
        }

        #endregion

        #region Get Properties

        /// <summary>
        /// Private access to the underlying Variables object that this 
        ///  object encapsulates and manipulates.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Variables ComRadObject
        {
            get
            {
                // Every member calls the COM object through this getter, inside its try block.
                // After Dispose clears the field, each call throws Rad2dStalePointerException
                // here, and that exception reaches HandleRADError like any COM failure.
                if (m_oComRadVariables == null)
                {
                    throw new Rad2dStalePointerException("Variables.ComRadObject: The underlying COM Variables object is invalid/stale.", m_log);
                }
                return m_oComRadVariables;
            }
        }

        /// <summary>
        /// Hands out the raw COM collection for code that needs the interop object, with the same
        /// stale check as ComRadObject.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Maps a COM Variable to its wrapper from ApplicationStarter.WrapperCacheManager. Add,
        /// AddFromClipboard and both indexers send their COM results through here. A null COM
        /// result becomes RAD2dInvalidInput inside the caller's try block, and so it ends in
        /// HandleRADError.
        /// </summary>
        internal Variable GetVariable(Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable)
        {
            if (null == oComRadVariable)
            {
                throw new RAD2dInvalidInput("Variables.GetVariable: Invalid Input COM RAD Variable", m_log);
            }
            Variable oWrappedVariable = (Variable)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadVariable);
            return oWrappedVariable;
        }

        /// <summary>
        /// Method name: Add
        /// Description: This method is used to add a user variable, for example Length, Area, etc.
        /// It returns an instance of the wrapped Variable object.
        /// </summary>
        /// <param name="sName">Name of the Variable being added.</param>
        /// <param name="sFormula">Formula of the Variable being added.</param>
        /// <param name="unitTypeConst">unit type of the Variable being added.</param>
        /// <returns>Returns an instance of the wrapped Variable object.</returns>
        public Variable Add(string sName, string sFormula, UnitTypeConstants unitTypeConst)
        {
            // Stays null when the COM call or the wrapping fails, so if HandleRADError returns
            // instead of throwing, the caller receives null.
            Variable oVariable = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.Add", this, 4);
            }

            // Only null is refused here; empty strings go on to COM. This throw sits outside the
            // try block, so it reaches the caller directly rather than through HandleRADError. The
            // test also comes before the logging, whose ToString calls would fail on null.
            if (null == sName || null == sFormula)
            {
                throw new RAD2dInvalidInput("Variables.Add: Invalid inputs!!", m_log);
            }
            else
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.String", sName.ToString());
                    m_log.LogParameter("In", "System.String", sFormula.ToString());
                    m_log.LogParameter("In", unitTypeConst.GetType().ToString(), unitTypeConst.ToString());
                }

                try
                {
                    // COM creates the variable from the name, formula and unit type. The result is
                    // wrapped before it is returned, so callers never hold the raw COM Variable.
                    Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable = ComRadObject.Add(sName, sFormula, (Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)unitTypeConst);
                    oVariable = GetVariable(oComRadVariable);
                }
                catch (Exception oException)
                {
                    // The exception text is appended with no separator, directly after
                    // "Variable.Add Method Failed".
                    string s = "Variable.Add Method Failed" + oException.Message.ToString();
                    HandleRADError(oException, s);
                }
            }
            // Runs after both success and a handled failure, so a logged null return marks a
            // failed call.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oVariable);
                m_log.LogFunctionEnd("Variables.Add");
            }
            return oVariable;
        }

        /// <summary>
        /// Method name: AddFromClipboard.
        /// Description: This method Creates a variable range from the clipboard and returns a variable object.
        /// </summary>
        /// <param name="sName">Variable Name to be created.</param>
        /// <param name="unitTypeConst">unit type of the Variable being added.</param>
        /// <returns>Returns an object of Variable type.</returns>
        public Variable AddFromClipboard(string sName, UnitTypeConstants unitTypeConst)
        {
            // Follows the same flow as Add, except that COM takes the content from the clipboard.
            // Only the name needs a null check, and the unit type is passed through as given.
            Variable oVariable = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.AddFromClipboard", this, 3);
            }

            if (null == sName)
            {
                throw new RAD2dInvalidInput("Variable.AddFromClipboard: Invalid input!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", sName.ToString());
                m_log.LogParameter("In", unitTypeConst.GetType().ToString(), unitTypeConst.ToString());
            }

            try
            {
                // The COM AddFromClipboard result goes through GetVariable, so a null COM result
                // is reported as RAD2dInvalidInput.
                Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable = ComRadObject.AddFromClipboard(sName, (Valnovex.RAD2D.Interop.RAD2D.UnitTypeConstants)unitTypeConst);
                oVariable = GetVariable(oComRadVariable);
            }
            catch (Exception oException)
            {
                string s = "Variable.AddFromClipboard Method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oVariable);
                m_log.LogFunctionEnd("Variables.AddFromClipboard");
            }
            return oVariable;
        }

        /// <summary>
        /// Method Name: Application.
        /// Description: Returns a pointer to the root object(RAD Application object in that respective host CAD package).
        /// </summary>
        /// <returns>Returns a pointer to the root object</returns>
        public WrapperApplication Application
        {
            get
            {
                // Stays null unless both the COM call and the wrapper lookup succeed.
                WrapperApplication oWrapperApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variables.Application", this, 1);
                }
                try
                {

                    // COM returns the application as a plain object. The cache maps it to a
                    // WrapperApplication, and a missing wrapper becomes RAD2dNullReturned inside
                    // the try, so it is handled like a COM failure.
                    object oApplication = ComRadObject.Application;
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject((Object)oApplication);
                    if (oWrapperApplication == null) { throw new RAD2dNullReturned("Null oWrapperApplication returned.", m_log); }

                }
                catch (Exception oException)
                {
                    string s = "Variables.Application Property Failed" + oException.Message.ToString();
                    HandleRADError(oException, s);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Variables.Application");
                }
                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Method name: Count
        /// Description: This method returns number of Variables in the Variable collection.
        /// </summary>
        /// <returns> Returns a int containing the number Variables</returns>
        public int Count
        {
            get
            {
                // Starts at 0, so a handled failure returns 0, the same value an empty collection
                // gives.
                int iCount = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variables.Count", this, 1);
                }
                try
                {
                    // Read from COM on every access and never cached. The enumerator reads this on
                    // each MoveNext.
                    iCount = ComRadObject.Count;
                }
                catch (Exception oException)
                {
                    string s = "Variables.Count Property Failed" + oException.Message.ToString();
                    HandleRADError(oException, s);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Variables.Count");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Method name: Edit
        /// Description: This method edits a user variable.
        /// </summary>
        /// <param name="sName">Name of the Variable being edited.</param>
        /// <param name="sFormula">Formula of the Variable being edited.</param>
        public void Edit(string sName, string sFormula)
        {
            // Changes the formula of the variable that the name identifies. It returns nothing,
            // and COM failures go to HandleRADError.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.Edit", this, 2);
            }
            // Both the name and the formula must be non-null; an empty formula is passed on to COM
            // unchanged.
            if (null == sName || null == sFormula)
            {
                throw new RAD2dInvalidInput("Variables.Edit: Invalid inputs!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", sName.ToString());
                m_log.LogParameter("In", "System.String", sFormula.ToString());
            }
            try
            {
                ComRadObject.Edit(sName, sFormula);
            }
            catch (Exception oException)
            {
                string s = "Variables.Edit Property Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Variables.Edit");
            }
        }

        /// <summary>
        /// Method name: EditFromClipboard
        /// Description: This method edits a variable from the clipboard.
        /// </summary>
        /// <param name="sName">Variable name to be editted</param>
        public void EditFromClipboard(string sName)
        {
            // Like Edit, but COM takes the new content from the clipboard, so only the name is
            // checked.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.EditFromClipboard", this, 1);
            }
            if (null == sName)
            {
                throw new RAD2dInvalidInput("Variables.EditFromClipboard: Invalid inputs!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", sName.ToString());
            }
            try
            {
                ComRadObject.EditFromClipboard(sName);
            }
            catch (Exception oException)
            {
                string s = "Variables.EditFromClipboard Method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Variables.EditFromClipboard");
            }
        }

        /// <summary>
        /// Method Name: GetFormula
        /// Description: This method returns the formula of a variable. An empty string may be returned if the variable has no formula.
        /// </summary>
        /// <param name="sName">The name of the variable; example "Length"</param>
        /// <returns>Returns string formula</returns>
        public string GetFormula(string sName)
        {
            // Stays null when the COM call fails. Otherwise it holds the COM text exactly as
            // returned.
            string sFormula = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.GetFormula", this, 2);
            }
            if (null == sName)
            {
                throw new RAD2dInvalidInput("Variables.GetFormula: Invalid input!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", sName.ToString());
            }
            try
            {
                // The name is passed to COM unchanged, so the lookup follows whatever matching the
                // COM collection applies.
                sFormula = ComRadObject.GetFormula(sName);
            }
            catch (Exception oException)
            {
                string s = "Variables.GetFormula Method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", sFormula ?? string.Empty);
                m_log.LogFunctionEnd("Variables.GetFormula");
            }
            return sFormula;
        }

        /// <summary>
        /// Method name: GetName
        /// Description: This method returns name of a Variable object as Dimension name.
        /// </summary>
        /// <param name="variable">The variable object</param>
        /// <returns>Returns name of a Variable object as Dimension name.</returns>
        public string GetName(Variable variable)
        {
            // Stays null when the cast or the COM call fails.
            string sName = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.GetName", this, 2);
            }
            if (null == variable)
            {
                throw new RAD2dInvalidInput("Invalid input variable!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", variable);
            }
            try
            {
                // Unwraps the caller's Variable to its COM object and casts it to the interop
                // Variable. A wrapper holding another COM type fails with InvalidCastException,
                // which is handled like any COM error.
                Valnovex.RAD2D.Interop.RAD2D.Variable oComDimension = (Valnovex.RAD2D.Interop.RAD2D.Variable)variable.ComRadObject;
                sName = ComRadObject.GetName(oComDimension);
            }
            catch (Exception oException)
            {
                string s = "Variables.GetName Method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", sName ?? string.Empty);
                m_log.LogFunctionEnd("Variables.GetName");
            }
            return sName;
        }

        /// <summary>
        /// Method name: GetName
        /// Description: This method returns name of a Dimension object as Variable name.
        /// </summary>
        /// <param name="dimension">The dimension object</param>
        /// <returns>Returns a string, containing the Variable name.</returns>
        public string GetName(Dimension dimension)
        {
            string sName = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.GetName", this, 2);
            }
            if (null == dimension)
            {
                throw new RAD2dInvalidInput("Input Dimension is null!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", dimension);
            }
            try
            {
                // Same as the Variable overload, but COM receives the interop Dimension, so the
                // one collection names both dimensions and variables.
                Valnovex.RAD2D.Interop.RAD2D.Dimension oComDimension = (Valnovex.RAD2D.Interop.RAD2D.Dimension)dimension.ComRadObject;
                sName = ComRadObject.GetName(oComDimension);
            }
            catch (Exception oException)
            {
                string s = "Variables.GetName Method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", sName ?? string.Empty);
                m_log.LogFunctionEnd("Variables.GetName");
            }
            return sName;
        }

        /// <summary>
        /// Method Name: Parent.
        /// Description: This method returns the parent object(Document object) for this instance.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Document oDocument = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variables.Parent", this, 1);
                }
                try
                {

                    // COM returns the parent as an interop Document. The cache maps it to the
                    // Document wrapper, and a missing wrapper becomes RAD2dNullReturned. The
                    // override returns it typed as RADObject.
                    Valnovex.RAD2D.Interop.RAD2D.Document oParent = ComRadObject.Parent;
                    oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject((Object)oParent);
                    if (oDocument == null) { throw new RAD2dNullReturned("Null oDocument returned.", m_log); }

                }
                catch (Exception oException)
                {
                    string s = "Variables.Parent Property Failed" + oException.Message.ToString();
                    HandleRADError(oException, s);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDocument);
                    m_log.LogFunctionEnd("Variables.Parent");
                }
                return oDocument;
            }
        }

        /// <summary>
        /// Method name: PutName
        /// Description: This method renames an existing Variable into a valid user name.
        /// </summary>
        /// <param name="variable">Name of the existing variable.</param>
        /// <param name="sName">New Variable name to where existing variable to be renamed to. </param>
        public void PutName(Variable variable, string sName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.PutName", this, 2);
            }
            // Both the target and the new name must be non-null. Checking the new name any further
            // is left to COM.
            if (null == variable || null == sName)
            {
                throw new RAD2dInvalidInput("Variables.PutName: Invalid inputs!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", variable);
                m_log.LogParameter("In", "System.String", sName.ToString());
            }
            try
            {
                // Only the COM object is renamed, through the collection. The caller's wrapper is
                // passed in solely to reach its interop Variable.
                Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable = (Valnovex.RAD2D.Interop.RAD2D.Variable)variable.ComRadObject;
                ComRadObject.PutName(oComRadVariable, sName);
            }
            catch (Exception oException)
            {
                string s = "Variables.PutName method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Variables.PutName");
            }

            return;
        }

        /// <summary>
        /// Method name: PutName
        /// Description: This method renames an existing Dimension into a valid user name.
        /// </summary>
        /// <param name="dimension">Name of the existing variable.</param>
        /// <param name="sName">New Variable name to where existing variable to be renamed to. </param>
        public void PutName(Dimension dimension, string sName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.PutName", this, 2);
            }
            if (null == dimension || null == sName)
            {
                throw new RAD2dInvalidInput("Variables.PutName: Invalid inputs!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", dimension);
                m_log.LogParameter("In", "System.String", sName.ToString());
            }
            try
            {
                // Same as the Variable overload, using the interop Dimension, so dimensions can be
                // renamed through the variables collection.
                Valnovex.RAD2D.Interop.RAD2D.Dimension oComRadDimension = (Valnovex.RAD2D.Interop.RAD2D.Dimension)dimension.ComRadObject;
                ComRadObject.PutName(oComRadDimension, sName);
            }
            catch (Exception oException)
            {
                string s = "Variables.PutName method Failed" + oException.Message.ToString();
                HandleRADError(oException, s);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Variables.PutName");
            }

            return;
        }

        /// <summary>
        /// Method name: Translate
        /// Description: This method converts a variable name into a Dimension object that can be manipulated by the Dimension interface.
        /// </summary>
        /// <param name="sName">Variable Name.</param>
        /// <returns>Returns the Dimension Object.</returns>
        public Dimension Translate(string sName)
        {
            Dimension oDimension = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.Translate", this, 2);
            }
            if (null == sName)
            {
                throw new RAD2dInvalidInput("Variables.Translate: Invalid input Variable name ", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", sName.ToString());
            }
            try
            {
                // COM returns a plain object. The cast throws InvalidCastException if the object
                // is not an interop Dimension. A null result passes the cast and goes on to the
                // cache lookup, and a null wrapper then becomes RAD2dNullReturned.
                object oDim = ComRadObject.Translate(sName);
                Valnovex.RAD2D.Interop.RAD2D.Dimension oComDim = (Valnovex.RAD2D.Interop.RAD2D.Dimension)oDim;
                oDimension = (Dimension)ApplicationStarter.WrapperCacheManager.GetWrappedObject((Object)oComDim);
                if (oDimension == null) { throw new RAD2dNullReturned("Null oDimension object returned.", m_log); }
                
            }
            catch (Exception e)
            {
                string s = "Variables.Translate method Failed" + e.Message.ToString();
                HandleRADError(e, s);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oDimension);
                m_log.LogFunctionEnd("Variables.Translate");
            }
            return oDimension;
        }

        /// <summary>
        /// An index accessor to the collection.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>A wrapped Variable instance.</returns>
        public Variable this[int index]
        {
            get
            {
                // Stays null when the COM lookup or the wrapping fails.
                Variable oVariable = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variables.this", this, 2);
                }
                // The index is zero-based to the collection, while the index is 1-based first index for RAD 2D collection.
                if (index < 0)
                {
                    // Negative indexes are refused before logging and outside the try block, so
                    // they reach the caller directly. Indexes at or past Count are not checked
                    // here and are left to the COM indexer.
                    throw new RAD2dInvalidInput("Variables.this, Index should be >= 0", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                try
                {
                    // ++index adds one to the local copy before the lookup, so index 0 asks COM
                    // for item 1 and index 2 asks for item 3. The caller's variable is unchanged
                    // because int is passed by value.
                    object oComVariable = ComRadObject[++index];
                    Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable = (Valnovex.RAD2D.Interop.RAD2D.Variable)oComVariable;
                    oVariable = GetVariable(oComRadVariable);
                }
                catch (Exception oException)
                {
                    string s = string.Concat("Variables.this Property Failed", oException.Message.ToString());
                    HandleRADError(oException, s);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oVariable);
                    m_log.LogFunctionEnd("Variables.this");
                }
                return oVariable;
            }
        }

        /// <summary>
        /// A Variable name accessor to the collection.
        /// </summary>
        /// <param name="VariableName">The variable name.</param>
        /// <returns>A Variable object instance.</returns>
        public Variable this[string VariableName]
        {
            get
            {
                Variable oVariable = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Variables.this", this, 2);
                }
                // The name is null, which could cause RAD 2D to access wrongly
                if (null == VariableName)
                {
                    // The null test sits outside the try block, so a null name throws straight to
                    // the caller.
                    throw new RAD2dInvalidInput("Variables:this, Null VariableName is given as input", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.String", VariableName);
                }

                try
                {
                    // Looks the name up in COM and wraps the result through GetVariable. A failed
                    // lookup, whether a COM exception or a null result refused by GetVariable,
                    // ends in HandleRADError.
                    object oComVariable = ComRadObject[VariableName];
                    Valnovex.RAD2D.Interop.RAD2D.Variable oComRadVariable = (Valnovex.RAD2D.Interop.RAD2D.Variable)oComVariable;
                    oVariable = GetVariable(oComRadVariable);
                }
                catch (Exception oException)
                {
                    string s = string.Concat("Variables.this Property Failed", oException.Message.ToString());
                    HandleRADError(oException, s);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oVariable);
                    m_log.LogFunctionEnd("Variables.this");
                }
                return oVariable;
            }
        }

        /// <summary>
        /// Method Name: Query.
        /// Description: This method performs powerful searching for Variables collection and returns a VariableList object
        /// </summary>
        public VariableList Query(string FindCriteria)
        {
            // Stays null when COM fails.
            VariableList oWrappedVariableList = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Variables.Query", this, 2);
            }
            if (null == FindCriteria)
            {
                throw new RAD2dInvalidInput("Invalid input Find Criteria regular expression", m_log);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", FindCriteria);
            }

            try
            {
                // The criteria text goes to COM unchanged. The interop list is wrapped in a new
                // VariableList rather than taken from the wrapper cache, so each call returns a
                // separate wrapper.
                Valnovex.RAD2D.Interop.RAD2D.VariableList oVariableList = ComRadObject.Query(FindCriteria);
                oWrappedVariableList = new VariableList(oVariableList);
                if (oWrappedVariableList == null) { throw new RAD2dNullReturned("Null oWrappedVariableList object returned.", m_log); }
            }
            catch (Exception oException)
            {
                // Unlike the other members, this passes an empty message, so only the exception
                // itself describes the failure.
                HandleRADError(oException, "");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter<Variable>("Return", (IEnumerable<Variable>)oWrappedVariableList);
                m_log.LogFunctionEnd("Variable.Query");
            }
            return oWrappedVariableList;
        }
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Each call returns a new enumerator bound to this collection, with null skipping off.
        /// foreach therefore visits indexes 0 to Count-1 through the int indexer, with one COM
        /// lookup per item.
        /// </summary>
        public IEnumerator<Variable> GetEnumerator()
        {
            return new RemotableEnumerator<Variable, Variables>(this);
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic form returns the same enumerator object as the generic one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)GetEnumerator();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases the COM collection now and stops the finalizer from repeating the work. It is
        /// internal, so outside callers cannot end the wrapper's life.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (false == this.m_bDisposed)
            {
                if (true == bDisposing)
                {
                    // Free other resources(managed).
                }
                // Free off your own(unamaged) resources here.

                // First decrement the COM counter for the interface pointer and then release the interface pointer gracefully by setting it to null.
                if (null != m_oComRadVariables)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step. Any other managed reference to the same wrapper becomes
                    // unusable too. Clearing the field afterwards makes every later member fail in
                    // ComRadObject.
                    Int32 iRefCount = Marshal.FinalReleaseComObject(m_oComRadVariables);
                    m_oComRadVariables = null;
                }

                this.m_bDisposed = true;
            }
        }
        #endregion

        #region Private Class
        /// <summary>
        /// A class which encapsulated the useful properties and methods of a generic
        /// collection enumerator. Every collection class in this namespace can use this code.
        /// </summary>
        /// <typeparam name="TItemClass">The item class, typically an interface type.</typeparam>
        /// <typeparam name="TItemCollectionClass">The collection class.</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
                                        MarshalByRefObject,
                                        IEnumerator<TItemClass>
            where TItemClass : Variable
            where TItemCollectionClass : Variables
        {
            /// <summary>
            /// The pointer to the TItemCollectionClass collection.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;
            /// <summary>
            /// When true, MoveNext skips entries that the indexer returns as null. Only the
            /// constructor sets it, and GetEnumerator leaves it false.
            /// </summary>
            private Boolean m_bCheckForNullElement;

            // The index, after being created, must initialize itself to -1.
            private int m_Index;

            #region LifeTime Services

            /// <summary>
            /// Returning null gives the object an infinite remoting lease. A client enumerating
            /// across an application-domain or process boundary is therefore not cut off by lease
            /// expiry.
            /// </summary>
            override public object InitializeLifetimeService()
            {
                return null;
            }

            #endregion

            /**
             * The constructor.
             * 
             * @param studColl The collection instance at which this enumeration object was derived.
             * @param bCheckForNullEntity A Boolean flag specifying whether the object in the collection can be expected to be null, 
             * and must be skipped in the enumeration. Needed for the cases in which this class is used to enumerate rows or columns,
             * since they are sparse collections at the RAD 2D end where an empty entity is represented as a null entry that must be skipped.
             */
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // -1 places the enumerator before the first item, so the first MoveNext lands on
                // index 0.
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members

            public TItemClass Current
            {
                // Reads through the collection's int indexer, so each access is a fresh COM lookup
                // and wrap. m_Index 0 yields COM item 1. Reading before the first MoveNext passes
                // -1, which the indexer refuses with RAD2dInvalidInput.
                get { return (TItemClass)this.m_CollectionInstance[m_Index]; }
            }

            public void Dispose()
            {
                // After this, MoveNext or Current throws NullReferenceException on the cleared
                // collection reference.
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // IndexOutOfRangeException is turned into InvalidOperationException, the
                        // exception IEnumerator.Current uses for a position outside the
                        // collection. Any other exception passes through unchanged.
                        return (TItemClass)this.m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool result = false;

                // Count is read from COM on every call, so the walk sees items added or removed
                // mid-loop. An empty collection stops at once without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return result;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oVariable = null;
                    // Advances until the indexer gives a non-null item. For example, with Count 3
                    // and item 1 null, moving on from index 0 skips 1 and stops on 2.
                    do
                    {
                        m_Index += 1;
                        oVariable = (TItemClass)m_CollectionInstance[m_Index];
                        if (null != oVariable) { break; }
                    } while (0 <= m_Index && m_Index < m_CollectionInstance.Count /*Count must not be zero at this point*/);
                    if (null != oVariable)
                    {
                        result = true;
                    }
                }
                else
                {
                    // Plain path. With Count 3, the first three calls move the index to 0, 1 and 2
                    // and return true. The fourth moves it to 3 and returns false.
                    m_Index += 1;
                    if (0 <= m_Index && m_Index < m_CollectionInstance.Count)
                    {
                        result = true;
                    }
                }
                return result;
            }

            public void Reset()
            {
                // Restarting is not supported. A second pass needs a new enumerator from
                // GetEnumerator, which starts again at -1.
                throw new NotSupportedException();
            }

            #endregion

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// These explicit interface members only forward to the public Current, Dispose,
            /// MoveNext and Reset, so both interface views share one index.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            #endregion

            #region IEnumerator Members

            Boolean System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }
            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }
            #endregion
        }
        #endregion
    }
}
