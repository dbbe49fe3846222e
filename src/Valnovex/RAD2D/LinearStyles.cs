/*
 * Exposes a document's COM line-style collection to .NET callers as a collection of LinearStyle
 * wrappers. Each member gets the COM collection through ComRadObject, which fetches it from the
 * parent Document and stores it in m_oComLinearStyles. The member then makes its COM calls and
 * releases the collection in a finally block through ReleaseComRadLinearStyles, so the field is
 * null between calls. Styles come back as new LinearStyle wrappers that hold only a style name and
 * the document cache key, and any COM style object picked up along the way is released before the
 * member returns. Enumeration uses a nested MarshalByRefObject enumerator that calls Count and the
 * integer indexer on every step.
 */
using System;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds no style data of its own; on every call the parent Document given to the constructor
    /// supplies the COM collection.
    /// </summary>
    public class LinearStyles:TransientObjectBase, IEnumerable<LinearStyle> 
    {
        /// <summary>
        /// Non-null only between a ComRadObject get and the matching ReleaseComRadLinearStyles
        /// call; the getter, the release method and Dispose each throw if they find it in the wrong
        /// state.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LinearStyles m_oComLinearStyles = null;
        internal LinearStyles(string sParentCacheKey, Document oParentDocument) :
            base(sParentCacheKey, oParentDocument)
        { }
        /// <summary>
        /// Also passes the parent's persist key and object type to the base class; ComRadObject
        /// still casts ParentObject to Document, so the parent must be a Document for any COM
        /// member to work.
        /// </summary>
        internal LinearStyles(string sParentCacheKey, int iParentPersistKey, Document oParentDocument, Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType) :
            base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
        { }
        //
        ~LinearStyles()
        {
            // Runs disposal without the managed branch when the object is collected without
            // Dispose having been called.
            Dispose(false);
        }
        //
        private Valnovex.RAD2D.Interop.RAD2D.LinearStyles ComRadObject
        {
            get
            {
                // Acquisition is not reentrant: a second get before the release throws, so each
                // member must fetch the collection once and release it exactly once.
                if (m_oComLinearStyles != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComRadLinearStyles with COM object elevated.  objComRadLinearStyles should be null.", m_log);
                }
                // ParentObject comes from the base class; without it there is no document to reach
                // the COM collection through.
                Object oParentObject = this.ParentObject;
                if (oParentObject == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for LinearStyles", m_log);
                }
                // The collection is read fresh from the parent's internal COM document on every
                // get, so each public call sees the document's current styles rather than a cached
                // collection.
                Document oParentDoc = (Document)oParentObject;
                Valnovex.RAD2D.Interop.RAD2D.Document objComRadDoc = oParentDoc.GetInternalComDocument();
                m_oComLinearStyles = objComRadDoc.LinearStyles;
                return m_oComLinearStyles;
            }
        }
        //
        private int ReleaseComRadLinearStyles()
        {
            // Release without a prior acquisition throws, which keeps every get and release
            // strictly paired.
            if (m_oComLinearStyles == null)
            {
                throw new RAD2dComObjNotReleased("Calling ReleaseComRadLinearStyles with null COM object.  objComRadLinearStyles should not be null.", m_log);
            }
            // Returns the count that Marshal.ReleaseComObject reports; clearing the field
            // afterwards is what allows the next ComRadObject get.
            int iRetVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComLinearStyles);
            m_oComLinearStyles = null;
            return iRetVal;
        }
        //
        private LinearStyle CreateLinearStyleWrapper(string sName)
        {
            // The wrapper is built from the name and the parent's cache key only and takes no COM
            // reference, so callers can release the COM style right after building it.
            LinearStyle oLinearStyle = new LinearStyle(ParentDocument.DocumentCacheKey, ParentDocument, sName);
            //
            return oLinearStyle;
        }//

        #region ComFromNet Method
        /// <summary>
        /// Overrides ComFromNet() method of RADObject base class
        /// </summary>
        /// <returns>COM object (Valnovex.RAD2D.Interop.RAD2D.LinearStyles) of the wrapper class.</returns>
        internal override object ComfromNet()
        {
            // Acquires the COM collection and hands it to the caller, clearing m_oComLinearStyles
            // so later ComRadObject gets and Dispose are not blocked.
            object oComLinearStyles = ComRadObject;
            m_oComLinearStyles = null;
            return oComLinearStyles;
        }
        #endregion

        #region Public Methods

        #region Active
        /// <summary>
        /// This will set/return the Active LineStyle.
        /// </summary>
        public String Active
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region ActiveStyle
        /// <summary>
        /// This will set/return the Active LineStyle.
        /// </summary>
        public LinearStyle ActiveStyle
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadLinearStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
                LinearStyle objLinearStyle = null;

                // Logging calls run only when m_bIsLogging is set; the start entry is written
                // before any COM access so a failure is logged inside an open entry.
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.ActiveStyle", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                }
                //
                try
                {
                    // Reads the active COM style from the collection and builds a wrapper from the
                    // name that style reports.
                    objComRadLinearStyles = this.ComRadObject;
                    objComRadLinearStyle = objComRadLinearStyles.ActiveStyle;
                    string sStyleName = objComRadLinearStyle.StyleName;
                    //
                    objLinearStyle = CreateLinearStyleWrapper(sStyleName);
                }
                catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.ActiveStyle"); }
                finally
                {
                    // The COM style is released only if it was obtained before a failure, while
                    // the collection is released in every case.
                    if (objComRadLinearStyle != null)
                    { System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadLinearStyle); }
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        // The return value is logged in finally, so null is logged when the try
                        // block failed.
                        m_log.LogParameter("Return", objLinearStyle);
                        m_log.LogFunctionEnd("LinearStyles.ActiveStyle");
                    }
                }
                //
                if (objLinearStyle == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                return objLinearStyle;
            }

            set
            {
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadLinearStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.ActiveStyle", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                    m_log.LogParameter("In", value);
                }
                //

                try
                {
                    // Both the assigned style's own COM object and this collection are acquired;
                    // the finally block releases both, the style through its ReleaseComLinearStyle
                    // method.
                    objComRadLinearStyle = value.ComRadObject;
                    objComRadLinearStyles = this.ComRadObject;
                    objComRadLinearStyles.ActiveStyle = objComRadLinearStyle;
                }
                catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.ActiveStyle"); }
                finally
                {
                    value.ReleaseComLinearStyle();
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("LinearStyles.ActiveStyle");
                    }
                }
            }
        }

        #endregion

        #region Add
        /// <summary>
        /// This member adds a new LineStyle object to RAD’s “LineStyles” collection.
        /// </summary>
        public LinearStyle Add(string strNewStyleName, string strBaseStyleName)
        {
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadNewStyle = null;
            //
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Add", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", "System.String", strNewStyleName);
                m_log.LogParameter("In", "System.String", strBaseStyleName);
            }
            // Only the new name is checked; strBaseStyleName goes to the COM Add unchanged.
            if (string.IsNullOrEmpty(strNewStyleName) == true)
            {
                throw new RAD2dInvalidInput("New TextCharStyle name is null", m_log);
            }
            LinearStyle objNewLinearStyle = null;
            //
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                // The COM style that Add returns is kept only so it can be released; the returned
                // wrapper is named by strNewStyleName.
                objComRadNewStyle = objComRadLinearStyles.Add(strNewStyleName, strBaseStyleName);
                objNewLinearStyle = CreateLinearStyleWrapper(strNewStyleName);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Add"); }
            finally
            {
                // Released only if Add returned it; the collection is released whether or not Add
                // succeeded.
                if (objComRadNewStyle != null)
                { System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadNewStyle); }
                this.ReleaseComRadLinearStyles();
            }
            //
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", objNewLinearStyle);
                m_log.LogFunctionEnd("LinearStyles.Add");
            }
            return objNewLinearStyle;
        }
        /// <summary>
        /// This member adds a new LineStyle object to RAD’s “LineStyles” collection.
        /// </summary>
        public LinearStyle Add(string strNewStyleName, LinearStyle objBaseStyle)
        {
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadNewStyle = null;
            //
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Add", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", "System.String", strNewStyleName);
                m_log.LogParameter("In", objBaseStyle);
            }
            if (string.IsNullOrEmpty(strNewStyleName) == true || objBaseStyle == null)
            {
                throw new RAD2dInvalidInput("New TextCharStyle name/oBaseStyle is null", m_log);
            }
            // The base wrapper is reduced to its name, so this overload ends in the same COM
            // Add(name, baseName) call as the string overload.
            string sName = objBaseStyle.StyleName;
            //
            LinearStyle objNewLinearStyle = null;
            //
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                objComRadNewStyle = objComRadLinearStyles.Add(strNewStyleName, sName);
                //
                objNewLinearStyle = CreateLinearStyleWrapper(strNewStyleName);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Add"); }
            finally
            {
                if (objComRadNewStyle != null)
                { System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadNewStyle); }
                this.ReleaseComRadLinearStyles();
            }
            //
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", objNewLinearStyle);
                m_log.LogFunctionEnd("LinearStyles.Add");
            }
            return objNewLinearStyle;
        }
        #endregion

        #region Application
        /// <summary>
        /// This will return the RAD Application object
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.Application", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                }
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
                //
                WrapperApplication oWrapperApplication = null;

                try
                {
                    objComRadLinearStyles = this.ComRadObject;
                    // The COM application object is mapped to its existing wrapper through the
                    // WrapperCacheManager rather than wrapped anew here.
                    Object oComApplication = objComRadLinearStyles.Application;
                    //
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApplication);
                }
                catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Application"); }
                finally
                {
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oWrapperApplication);
                        m_log.LogFunctionEnd("LinearStyles.Application");
                    }
                }
                //
                if (oWrapperApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                return oWrapperApplication;
            }
        }//

        #endregion

        #region Count
        /// <summary>
        /// This will return the total number of LineStyles in the Collection
        /// </summary>
        public Int32 Count
        {
            get
            {
                // Starts at 0, which is the value returned if the COM call fails and
                // HandleRADError returns.
                int iRetVal = 0;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
                //
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.Count", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                }
                //
                try
                {
                    objComRadLinearStyles = this.ComRadObject;
                    iRetVal = objComRadLinearStyles.Count;
                }
                catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Count"); }
                finally
                {
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        // The count is logged as a string together with its type name, matching
                        // how the other members log input values.
                        m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                        m_log.LogFunctionEnd("LinearStyles.Count");
                    }
                }
                return iRetVal;
            }
        }
        #endregion

        #region Import
        /// <summary>
        /// This member imports a LinearStyle object in XRF format. If Import of the requested style is successful, then that particular <br />
        /// Style will be imported; else it returns “undefined”
        /// </summary>
        public LinearStyle Import(string sName)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Import", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", "System.String", sName);
            }
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadNewLinearStyle = null;
            LinearStyle objNewLinearStyle = null;
            //
            if (string.IsNullOrEmpty(sName) == true)
            {
                throw new RAD2dInvalidInput("Import TextCharStyle name is null", m_log);
            }
            //
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                // The wrapper takes the requested name sName, not a name read back from the
                // imported COM style.
                objComRadNewLinearStyle = objComRadLinearStyles.Import(sName);
                //
                objNewLinearStyle = CreateLinearStyleWrapper(sName);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Import"); }
            finally
            {
                if (objComRadNewLinearStyle != null)
                { System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadNewLinearStyle); }
                this.ReleaseComRadLinearStyles();
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", objNewLinearStyle);
                    m_log.LogFunctionEnd("LinearStyles.Import");
                }
            }
            //
            if (objNewLinearStyle == null)
            {
                throw new Rad2dExpectedObjectIsNullException("LinearStyle is null", m_log);
            }
            return objNewLinearStyle;
        }
        /// <summary>
        /// This member imports a LinearStyle object in XRF format. If Import of the requested style is successful, then that particular <br />
        /// Style will be imported; else it returns “undefined”. If the style name argument already exists and bOverride is passed as <br />
        /// true, the style with that name will be overridden. However, if it is false, the existing style details will be maintained <br />
        /// and the function returns the already existing style.
        /// </summary>
        public LinearStyle Import(string sName, Boolean bOverride)
        {
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
            Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadNewLinearStyle = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Import", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", "System.String", sName);
                m_log.LogParameter("In", "System.Boolean", bOverride.ToString());
            }
            //
            LinearStyle objNewLinearStyle = null;
            //
            if (string.IsNullOrEmpty(sName) == true)
            {
                throw new RAD2dInvalidInput("Import TextCharStyle name is null", m_log);
            }
            //
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                // bOverride is passed straight to the COM Import; whichever style COM keeps, the
                // wrapper is named by sName.
                objComRadNewLinearStyle = objComRadLinearStyles.Import(sName, bOverride);
                //
                objNewLinearStyle = CreateLinearStyleWrapper(sName);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Import"); }
            finally
            {
                if (objComRadNewLinearStyle != null)
                { System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadNewLinearStyle); }
                this.ReleaseComRadLinearStyles();
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", objNewLinearStyle);
                    m_log.LogFunctionEnd("LinearStyles.Import");
                }
            }
            //
            if (objNewLinearStyle == null)
            {
                throw new Rad2dExpectedObjectIsNullException("LinearStyle is null", m_log);
            }
            return objNewLinearStyle;
        }
        #endregion

        #region Parent
        /// <summary>
        /// This will return the Parent Document object
        /// </summary>
        public override RADObject  Parent
        {

            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.Parent", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                }
                Document objDocument = null;
                //
                try
                {
                    // The parent comes from the base class's stored object, not from COM, so
                    // nothing is acquired or released here; a parent that is not a Document fails
                    // the cast and goes to HandleRADError.
                    objDocument = (Document)base.ParentObject;
                }
                catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Parent"); }
                //
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", objDocument);
                    m_log.LogFunctionEnd("LinearStyles.Parent");
                }
                // Reached with null when the cast failed and HandleRADError returned, or when no
                // parent was stored.
                if (objDocument == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("LinearStyle is null", m_log);
                }
                return objDocument;
            }
        }//

        #endregion

        #region Remove
        /// <summary>
        /// This method removes a LineStyle from the “LineStyles” collection based on the name.
        /// </summary>
        public void Remove(string strIndex)
        {
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Remove", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", "System.String", strIndex);
            }
            //
            if (string.IsNullOrEmpty(strIndex) == true)
            {
                throw new RAD2dInvalidInput("New TextCharStyle name/oBaseStyle is null", m_log);
            }
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                // The name is passed to the COM Remove unchanged.
                objComRadLinearStyles.Remove(strIndex);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Remove"); }
            finally
            {
                this.ReleaseComRadLinearStyles();
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("LinearStyles.Remove");
                }
            }
        }
        /// <summary>
        /// This method removes a LineStyle from the “LineStyles” collection based on the name.
        /// </summary>
        public void Remove(LinearStyle objLinearStyle)
        {
            Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("LinearStyles.Remove", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                m_log.LogParameter("In", objLinearStyle);
            }
            //
            if (objLinearStyle == null)
            {
                throw new RAD2dInvalidInput("oLinearStyle is null", m_log);
            }
            try
            {
                objComRadLinearStyles = this.ComRadObject;
                // The wrapper is removed by its StyleName, so this ends in the same COM call as
                // Remove(string).
                objComRadLinearStyles.Remove(objLinearStyle.StyleName);
            }
            catch (Exception ex) { HandleRADError(ex, "Error in getting LinearStyles.Remove"); }
            finally
            {
                this.ReleaseComRadLinearStyles();
            }
            // The end entry is written after the finally block here, so it is logged only when no
            // exception escapes.
            if (m_bIsLogging == true) 
            {
                m_log.LogFunctionEnd("LinearStyles.Remove");
            }
        }
        #endregion

        #region this
        public LinearStyle this[int intIndex]
        {
            get
            {
                LinearStyle objLinearStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles;
                //
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.this", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadLinearStyle = null;
                //
                try
                {
                    // This check is inside the try, so, like any other failure in the block, it
                    // surfaces as Rad2dStyleNotFound from the catch below.
                    if (intIndex < 0)
                    {
                        throw new RAD2dInvalidInput("LinearStyles.this, Index should be >= 0", m_log);
                    }
                    objComRadLinearStyles = this.ComRadObject;
                    // The zero-based wrapper index is shifted up by one for the COM collection:
                    // index 0 asks COM for item 1, and index Count - 1 asks for item Count.
                    objComRadLinearStyle = objComRadLinearStyles[intIndex + 1];
                    string sStyleName = objComRadLinearStyle.StyleName;
                    //
                    objLinearStyle = CreateLinearStyleWrapper(sStyleName);
                }
                catch
                {
                    // The bare catch replaces whatever was thrown, including a COM error for an
                    // index past the end, with Rad2dStyleNotFound; the finally block still
                    // releases both COM objects.
                    throw new Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    if (objComRadLinearStyle != null)
                    { int intRetVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadLinearStyle); }
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", objLinearStyle);
                        m_log.LogFunctionEnd("LinearStyles.this");
                    }
                }
                // The catch always throws, so this check is reached only after the try block has
                // finished.
                if (objLinearStyle == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("LinearStyle is null", m_log);
                }
                return objLinearStyle;
            }
        }
        public LinearStyle this[String strIndex]
        {
            get
            {
                LinearStyle objLinearStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyles objComRadLinearStyles;
                //
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("LinearStyles.this", this, LogLevels.enumLOGLEVELS.FULL_DETAILS_LOGGING);
                    m_log.LogParameter("In", "System.String", strIndex);
                }
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle objComRadLinearStyle = null;
                //
                try
                {
                    // Only null is rejected; an empty string goes on to the COM lookup.
                    if (strIndex == null)
                    {
                        throw new RAD2dInvalidInput("LinearStyles.this, Index should not be null", m_log);
                    }
                    objComRadLinearStyles = this.ComRadObject;
                    objComRadLinearStyle = objComRadLinearStyles[strIndex];
                    // The wrapper takes the name that COM reports for the found style rather than
                    // strIndex itself.
                    string sStyleName = objComRadLinearStyle.StyleName;
                    //
                    objLinearStyle = CreateLinearStyleWrapper(sStyleName);
                }
                catch
                {
                    throw new Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }
                finally
                {
                    if (objComRadLinearStyle != null)
                    { int intRetVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(objComRadLinearStyle); }
                    this.ReleaseComRadLinearStyles();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", objLinearStyle);
                        m_log.LogFunctionEnd("LinearStyles.this");
                    }
                }
                return objLinearStyle;
            }
        }//

        #endregion

        #region IEnumerable<LinearStyle> Members

        public IEnumerator<LinearStyle> GetEnumerator()
        {
            // Null-element checking is off, so MoveNext takes the plain index-against-Count path.
            return new RemotableEnumerator<LinearStyle, LinearStyles>(this, false);
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic interface returns the same remotable enumerator as the generic one.
            return this.GetEnumerator();
        }

        #endregion
        #endregion
        #region Private Methods
        #endregion

        #region Dispose Methods
        internal override void Dispose()
        {
            // Runs the managed branch, then removes this object from the finalizer queue because
            // cleanup has already run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //

        protected override void Dispose(bool bDisposing)
        {
            // Disposal requires the COM collection to have been released; if it is still held,
            // some acquisition was not paired with ReleaseComRadLinearStyles.
            if (m_oComLinearStyles != null)
            {
                throw new RAD2dComObjNotReleased("LinearStyles being disposed with COM object elevated.  objComRadLinearStyles should be null.", m_log);
            }
            // The flag makes base.Dispose run only once, however many times Dispose is called.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                }

                // IMPORTANT: Set disposed flag to true.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        //

        #endregion

        #region Variable Declarations
        bool m_bDisposed = false;

        #endregion

        #region RemotableEnumerator
        /// <summary>
        /// Derives from MarshalByRefObject, so it is passed to remote callers by reference, and
        /// every MoveNext and Current call runs against the live collection in this domain.
        /// </summary>
        [Serializable]
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : LinearStyle
            where TItemCollectionClass : LinearStyles
        {
            /// <summary>
            /// When set, MoveNext skips over indexer results that are null instead of stopping at
            /// them.
            /// </summary>
            bool m_bCheckForNullElement;
            /// <summary>
            /// -1 means before the first element; MoveNext advances it before any read.
            /// </summary>
            int m_Index;
            TItemCollectionClass m_CollectionInstance;

            #region Local methods
            public override object InitializeLifetimeService()
            {
                // A null lease means the remoting infrastructure never expires this enumerator
                // while a remote caller holds it.
                return null;
            }

            #endregion Local methods

            #region Constructor

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 makes the first MoveNext land on index 0, the first element of
                // the zero-based indexer.
                m_Index = -1; //Setting to -1 indicates the start of the collection.
                m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion
            #region Public Methods
            public TItemClass Current
            {
                get
                {
                    // Each read goes through the integer indexer, so it fetches the COM style
                    // again and returns a new wrapper rather than a stored one.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            public void Dispose()
            {
                // Rewinds the index and drops the collection reference; later MoveNext or Current
                // calls have no collection to read from.
                m_Index = -1;
                m_CollectionInstance = null;
            }
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Maps IndexOutOfRangeException to InvalidOperationException, the
                        // exception IEnumerator callers expect when positioned outside the
                        // collection.
                        throw new InvalidOperationException(); // Array is empty
                    }
                }
            }
            public bool MoveNext()
            {
                bool moveResult = false;

                // An empty collection ends enumeration at once without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return moveResult;
                }
                if (this.m_bCheckForNullElement == true)
                {
                    TItemClass emptyElement = null;
                    //
                    do
                    {
                        // Moves forward until the indexer returns a non-null element or the index
                        // leaves the range 0 to Count - 1, with Count read from COM on each pass.
                        m_Index++;
                        emptyElement = (TItemClass)m_CollectionInstance[m_Index];
                        if (emptyElement != null)
                        {
                            break;
                        }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    if (emptyElement != null)
                    {
                        moveResult = true;
                    }
                }
                else
                {
                    // Example with Count 3: successive calls move the index to 0, 1 and 2 and
                    // return true; the fourth call moves it to 3 and returns false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        moveResult = true;
                    }
                }

                return moveResult;
            }
            public void Reset()
            {
                throw new NotImplementedException();
            }
            #endregion
            //
            //
            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                // Forwards to the public Current, so the generic and public paths read through the
                // indexer in the same way.
                get { return Current; }
            }

            #endregion


            #region IDisposable Members

            void IDisposable.Dispose()
            {
                // Explicit IDisposable forwarding, used by foreach when the loop ends.
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }
        #endregion /*RemotableEnumerator*/
    }
}
