//===============================================================================
// Methods, Functions, Properties and Enumeration as Generated from Type Library: RAD2D
// Source Object: StatusBar
//
// Abstract
// This module consists of the interface definition of the  StatusBar wrapper class. 
//===============================================================================

using System;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This is the wrapper class for SCM wrapper StatusBar object.
    /// </summary>
    /// <remarks>
    /// NOTE: Holds the UI settings of the StatusBar.
    /// Usually, there are no reasons for one to instantiate a new StatusBar object since
    /// StatusBar objects are caught from a reference StatusBar when proposing new StatusBar. 
    /// </remarks>
    public class StatusBar : RADObject,IDisposable
    {
        /// <summary>
        /// Flag which denotes whether the current wrapper object is IDisposed or not.
        /// </summary>
        bool m_bDisposed = false;

        /// <summary>
        /// Encapsulates the underlying COM object.
        /// </summary>
        Interop.RAD2D.StatusBar m_oComRadStatusBar = null;

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="oComRadToolbar">COM object which is a reference of the StatusBar to be constructed.</param>
        /// <exception cref="ArgumentNullException">Invalid COM StatusBar object.</exception>
        internal StatusBar(Interop.RAD2D.StatusBar  oComRadToolbar)
        {
            // A null COM status bar is refused, so until disposal the wrapper always holds a live
            // COM reference.
            if (oComRadToolbar == null)
                throw new ArgumentNullException("toolbar");

            // The wrapper takes over this reference; Dispose or the finalizer later releases it
            // fully with FinalReleaseComObject.
            m_oComRadStatusBar = oComRadToolbar;
        } 

        /// <summary>
        /// Finalizer
        /// </summary>
        ~StatusBar()
        {
            // Runs only when Dispose() was not called, since Dispose() suppresses finalization; it
            // performs the same COM release as an explicit Dispose.
            Dispose(false);
        }

        #region Internal Properties
        /// <summary>
        /// This is an internal property which exposes the underlying COM object on which the public members are defined.
        /// </summary>
        /// <returns>Retrieves the underlying COM Object.</returns>
        /// <exception cref="Rad2dStalePointerException">StatusBar (the underlying COM object) is NULL.</exception>
        private Interop.RAD2D.StatusBar ComRadObject
        {
            get
            {
                // Null here only after Dispose, because the constructor refuses null; every public
                // member except Parent reads the COM object through this getter inside its try
                // block, so use after Dispose is reported through HandleRADError.
                if (m_oComRadStatusBar == null)
                {
                    throw new Rad2dStalePointerException("StatusBar is invalid/stale.");
                }

                return m_oComRadStatusBar;
            }
        }
        #endregion Internal Properties

        #region Public Member Functions and Properties
   
        /// <summary>
        /// This method exposes the Wrapper Application Object.
        /// </summary>
        /// <remarks>
        /// This method exposes the Wrapper Application Object.
        /// </remarks>
        /// <exception cref="RAD2dNullReturned"><c>this.m_oComRadStatusBar.application</c> not returned a valid object.</exception>
        public WrapperApplication Application
        {
            get
            {
                // m_bIsLogging and m_log are inherited from RADObject; each member logs its start,
                // its inputs and result, and its end, but only when the flag is on.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Application", this);
                }

                WrapperApplication oRetVal = null;
                // Exceptions from COM, from the cache lookup or from the cast are all caught here
                // and passed to HandleRADError with one message; whether the caller then sees an
                // exception depends on HandleRADError.
                try
                {
                    object objRetVal = null;
                    objRetVal = ComRadObject.Application;
                    // The COM application object is mapped through
                    // ApplicationStarter.WrapperCacheManager to its managed wrapper and cast to
                    // WrapperApplication; a wrapper of another type makes the cast throw
                    // InvalidCastException, which is caught below.
                    oRetVal = (WrapperApplication)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(objRetVal));
                    if (null == oRetVal)
                    {
                        // A null from the cache is raised as RAD2dNullReturned inside the try, so
                        // it reaches HandleRADError with the general message below rather than
                        // going to the caller directly.
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal);
                    m_log.LogFunctionEnd("StatusBar.Application");
                }

                // If HandleRADError returns instead of throwing, the result is null.
                return oRetVal;
            }
        }

        /// <summary>
        /// This method returns the index of an indicator.
        /// </summary>
        /// <remarks>
        /// This method returns the index of an indicator.
        /// If the indicator is not at a valid index, -1 is returned.
        /// </remarks>
        public int CommandToIndex(StatusBarIDPredefinesConstants nID)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.CommandToIndex", this);
                m_log.LogParameter("In", nID.GetType().ToString(), nID.ToString());
            }

            // Every getter starts from a default that is returned unchanged if the COM call throws
            // and HandleRADError returns: 0 for integers, false for flags, null for strings, -1
            // for X and Y, igID_SEPARATOR for GetItemID and igUnknownType for Type.
            int iRetVal = 0;
            try
            {
                // The enum ID is passed to COM unchanged and the pane index COM gives back is
                // returned as is, with no range check or translation in between.
                iRetVal = ComRadObject.CommandToIndex((Valnovex.RAD2D.Interop.RAD2D.StatusBarIDPredefinesConstants)nID);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.CommandToIndex value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.CommandToIndex");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method retrieves IDs and returns the pane at the specified index.
        /// </summary>
        /// <remarks>
        /// This method retrieves IDs and returns the pane at the specified index.
        /// </remarks>
        public StatusBarIDPredefinesConstants GetItemID(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetItemID", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            // igID_SEPARATOR is only a starting value; it is what the caller gets back if the COM
            // call fails and HandleRADError returns.
            StatusBarIDPredefinesConstants retVal = StatusBarIDPredefinesConstants.igID_SEPARATOR;
            try
            {
                // The index goes to COM unchecked and, unlike the Actions indexer, with no offset
                // added, so it uses whatever base the COM status bar uses.
                retVal = (Valnovex.RAD2D.StatusBarIDPredefinesConstants)ComRadObject.GetItemID(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetItemID value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetItemID");
            }
            return retVal;
        }

        /// <summary>
        /// This method retrieves pane height.
        /// </summary>
        /// <remarks>
        /// This method retrieves pane height.
        /// </remarks>
        public int GetPaneHeight(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneHeight", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            int iRetVal = 0;
            try
            {
                // The pane index is forwarded unchecked; a negative or too large index is left for
                // COM to reject, and such a failure goes to HandleRADError.
                iRetVal = ComRadObject.GetPaneHeight(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneHeight value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetPaneHeight");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method retrieves style for a given pane.
        /// </summary>
        /// <remarks>
        ///  This method retrieves style for a given pane.
        /// </remarks>
        public int GetPaneStyle(StatusBarStyles StatusBarStyls)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneStyle", this);
                m_log.LogParameter("In", StatusBarStyls.GetType().ToString(), StatusBarStyls.ToString());
            }

            int iRetVal = 0;
            try
            {
                // The style value itself, not a pane index, is what this method hands to COM; the
                // int that COM returns is passed back unchanged.
                iRetVal = ComRadObject.GetPaneStyle((Valnovex.RAD2D.Interop.RAD2D.StatusBarStyles)StatusBarStyls);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneStyle value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetPaneStyle");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method retrieves the text of the specified pane.
        /// </summary>
        public string GetPaneText(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneText", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            string strRetVal = null;
            try
            {
                // The text comes back from COM as a string, and stays null when the call fails and
                // HandleRADError returns.
                strRetVal = ComRadObject.GetPaneText(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneText value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", strRetVal);
                m_log.LogFunctionEnd("StatusBar.GetPaneText");
            }
            return strRetVal;
        }

        /// <summary>
        /// This method retrieves the width of a given pane.
        /// </summary>
        public int GetPaneWidth(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneWidth", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            int iRetVal = 0;
            try
            {
                // Pane geometry is read fresh from COM on every call; nothing is cached in the
                // wrapper.
                iRetVal = ComRadObject.GetPaneWidth(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneWidth value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetPaneWidth");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method retrieves the x of a given pane .
        /// </summary>
        public int GetPaneX(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneX", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            int iRetVal = 0;
            try
            {
                // Unlike the bar's own X and Y, the pane position getters start from 0, not -1, so
                // a failed call here returns 0.
                iRetVal = ComRadObject.GetPaneX(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneX value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetPaneX");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method retrieves the y of a given pane .
        /// </summary>
        public int GetPaneY(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.GetPaneY", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            int iRetVal = 0;
            try
            {
                iRetVal = ComRadObject.GetPaneY(intIndex);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting StatusBar.GetPaneY value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                m_log.LogFunctionEnd("StatusBar.GetPaneY");
            }
            return iRetVal;
        }

        /// <summary>
        /// This method  gets the status bar height.
        /// </summary>
        public int Height
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Height", this);
                }

                int iRetVal = 0;
                try
                {
                    // Height has only a getter, so the bar's height cannot be changed through this
                    // wrapper.
                    iRetVal = ComRadObject.Height;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Height value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.Height");
                }
                return iRetVal;
            }
        }

        /// <summary>
        /// This method tells whether the object is hosted.
        /// </summary>
        /// <remarks>
        /// This method tells whether the object is hosted.
        /// </remarks>
        public bool IsFloating
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.IsFloating", this);
                }

                bool blnRetVal = false;
                try
                {
                    // A plain read of the COM flag; false is also what a caller gets when the call
                    // fails and HandleRADError returns.
                    blnRetVal = ComRadObject.IsFloating;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.IsFloating value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", blnRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.IsFloating");
                }
                return blnRetVal;
            }
        }

        /// <summary>
        /// This method exports or imports the Name.
        /// </summary>
        public string Name
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Name", this);
                }

                string strRetVal = null;
                try
                {
                    // Read and written straight through to COM; nothing is stored in the wrapper,
                    // so the value always comes from the COM object.
                    strRetVal = ComRadObject.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Name value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strRetVal);
                    m_log.LogFunctionEnd("StatusBar.Name");
                }
                return strRetVal;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Name", this);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // The new name is sent as given, including null or empty, with no check in the
                    // wrapper.
                    ComRadObject.Name = value;
                }
                catch (Exception e)
                {
                    // A failed rename is only reported through HandleRADError; the wrapper keeps
                    // no copy of the requested name.
                    HandleRADError(e, "Error in setting StatusBar.Name value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("StatusBar.Name");
                }
            }
        }

        /// <summary>
        /// This method  gets the number of panes in a status bar.
        /// </summary>
        public int PaneCount
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.PaneCount", this);
                }

                int iRetVal = 0;
                try
                {
                    // Read from COM on each call; pane indexes passed to the other methods are not
                    // checked against it in this class.
                    iRetVal = ComRadObject.PaneCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.PaneCount value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.PaneCount");
                }
                return iRetVal;
            }
        }

        /// <summary>
        /// Exposes the parent object (like a toolbar for example.)
        /// </summary>
        /// <exception cref="System.NotSupportedException">Thrown to indicate that the parent is not available.</exception>
        public override RADObject Parent
        {
            get
            {
                // Parent always throws NotSupportedException, before any logging and without going
                // through HandleRADError.
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// This method resets the toolbar to its initial state.
        /// </summary>
        /// <remarks>
        /// This method resets the toolbar to its initial state.
        /// </remarks>
        public void Reset()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.Reset", this);
            }

            try
            {
                // Passed straight to COM; the wrapper keeps no pane state of its own, so nothing
                // here needs resetting alongside it.
                ComRadObject.Reset();
            }
            catch (Exception e)
            {
                // Reset returns nothing, so a caller learns of a failure only through what
                // HandleRADError does with it.
                HandleRADError(e, "Error in StatusBar.Reset .");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("StatusBar.Reset");
            }
        }

        /// <summary>
        /// This method sets new list of indicators into the status bar.
        /// </summary>
        public void SetIndicators(int[] intIndicators)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.SetIndicators", this);
                // The whole array is logged as an input through the generic LogParameter overload.
                m_log.LogParameter<int>("In", intIndicators);
            }

            try
            {
                // The array is handed to COM as given, with no null, empty or duplicate check
                // here.
                ComRadObject.SetIndicators(intIndicators);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in StatusBar.SetIndicators .");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("StatusBar.SetIndicators");
            }
        }

        /// <summary>
        /// This method sets width, ID, style, width of a given a pane.
        /// </summary>
        /// <remarks>
        ///  This method sets width, ID, style, width of a given a pane.
        /// </remarks>
        public void SetPaneInfo(int intIndex, StatusBarIDPredefinesConstants nID, StatusBarStyles nStyle, int intWidth)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.SetPaneInfo", this);
                // Each of the four inputs is logged separately, enums by their type name and value
                // name.
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                m_log.LogParameter("In", nID.GetType().ToString(), nID.ToString());
                m_log.LogParameter("In", nStyle.GetType().ToString(), nStyle.ToString());
                m_log.LogParameter("In", "System.Int32", intWidth.ToString());
            }

            try
            {
                // All four values go to COM in a single call, in the order index, ID, style,
                // width; none is checked in the wrapper.
                ComRadObject.SetPaneInfo(intIndex, (Valnovex.RAD2D.Interop.RAD2D.StatusBarIDPredefinesConstants)nID, (Valnovex.RAD2D.Interop.RAD2D.StatusBarStyles)nStyle, intWidth);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in  StatusBar.SetPaneInfo .");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("StatusBar.SetPaneInfo");
            }
        }

        /// <summary>
        /// This method sets a given attribute style to a given pane.
        /// </summary>
        /// <remarks>
        /// This method sets a given attribute style to a given pane.
        /// </remarks>
        public void SetPaneStyle(int intIndex, StatusBarStyles nStyle)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("StatusBar.SetPaneStyle", this);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                m_log.LogParameter("In", nStyle.GetType().ToString(), nStyle.ToString());
            }

            try
            {
                // The index and style go to COM unchecked; failures are passed to HandleRADError.
                ComRadObject.SetPaneStyle(intIndex, (Valnovex.RAD2D.Interop.RAD2D.StatusBarStyles)nStyle);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in StatusBar.SetPaneStyle .");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("StatusBar.SetPaneStyle");
            }
        }

        /// <summary>
        /// This method sets the text to a given.
        /// </summary>
        public bool SetPaneText(int intIndex, string strNewText, bool blnUpdate)
        {
            if (m_bIsLogging)
            {
                // SetPaneText logs neither its inputs nor its result, only its start and end.
                m_log.LogFunctionStart("StatusBar.SetPaneText", this);
            }

            bool blnRetVal = false;
            try
            {
                // blnUpdate is passed through unchanged; the bool result is COM's own answer, and
                // false is also returned when the call fails and HandleRADError returns.
                blnRetVal = ComRadObject.SetPaneText(intIndex, strNewText, blnUpdate);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in  StatusBar.SetPaneText value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("StatusBar.SetPaneText");
            }
            return blnRetVal;
        }

        /// <summary>
        /// This method gives a programmer a pointer to the startingly instantiated object
        /// </summary>
        /// <remarks>
        /// Gives a programmer a pointer to the startingly instantiated object
        /// The type has to be known before coding time.
        /// </remarks>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Type", this);
                }

                ObjectType retVal = ObjectType.igUnknownType;
                try
                {
                    // Overrides RADObject.Type with the value COM reports for this object;
                    // igUnknownType remains only if the call fails.
                    retVal = (Valnovex.RAD2D.ObjectType)ComRadObject.Type;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Type value.");
                }

                if (m_bIsLogging)
                {
                    // The enum result is logged by its type name and value name.
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.Type");
                }
                return retVal;
            }
        }

        /// <summary>
        /// This method toggles from visible to invisible and backwards.
        /// </summary>
        /// <remarks>
        /// This method toggles from visible to invisible and backwards.
        /// </remarks>
        public bool Visible
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Visible", this);
                }

                bool blnRetVal = false;
                try
                {
                    blnRetVal = ComRadObject.Visible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Visible value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", blnRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.Visible");
                }
                return blnRetVal;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Visible", this);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The new visibility is written straight to COM; reading Visible afterwards
                    // asks COM again rather than returning a stored value.
                    ComRadObject.Visible = value;
                }
                catch (Exception e)
                {
                    // A failed write is only reported through HandleRADError; the wrapper keeps no
                    // copy of the requested value.
                    HandleRADError(e, "Error in setting StatusBar.Visible value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("StatusBar.Visible");
                }
            }
        }

        /// <summary>
        /// This method gets the status bar width.
        /// </summary>
        /// <remarks>
        /// This method  gets the status bar width.
        /// </remarks>
        public int Width
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Width", this);
                }

                int iRetVal = 0;
                try
                {
                    iRetVal = ComRadObject.Width;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Width value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.Width");
                }
                return iRetVal;
            }

            //NOTE: Do not support setters
        }

        /// <summary>
        /// This method  gets the status bar x position on screen.
        /// </summary>
        /// <remarks>
        /// This method  gets the status bar x position on screen (in pixels).
        /// </remarks>
        public int X
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.X", this);
                }

                // X and Y start at -1 rather than 0, so a failed read returns -1 when
                // HandleRADError returns.
                int iRetVal = -1;
                try
                {
                    // The COM members are the lowercase x and y; the wrapper exposes them as X and
                    // Y.
                    iRetVal = ComRadObject.x;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.X value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.X");
                }
                return iRetVal;
            }

            //NOTE: Do not support setters
        }

        /// <summary>
        /// This method  gets the status bar y position on screen.
        /// </summary>
        /// <remarks>
        /// This method  gets the status bar y position on screen (in pixels).
        /// </remarks>
        public int Y
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("StatusBar.Y", this);
                }

                int iRetVal = -1;
                try
                {
                    iRetVal = ComRadObject.y;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting StatusBar.Y value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("StatusBar.Y");
                }
                return iRetVal;
            }

        }
        #endregion Public Member Functions and Properties

        #region IDisposable Implementation
        /// <summary>
        /// Dispose the underlying COM object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running for a wrapper that is already disposed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the underlying COM object.
        /// </summary>
        /// <param name="bDisposing">Is Dispose() being explictly called.</param>
        protected void Dispose(bool bDisposing)
        {
            // The flag makes a second Dispose, or the finalizer after an explicit Dispose, do
            // nothing; bDisposing is not consulted, so both paths release the COM object the same
            // way.
            if (m_bDisposed == false)
            {
                if (m_oComRadStatusBar != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero, so any other managed reference to the same wrapper stops working;
                    // the returned count is not used.
                    int intRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadStatusBar);
                    // Setting the field to null is what makes ComRadObject throw
                    // Rad2dStalePointerException for every later call.
                    m_oComRadStatusBar = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion IDisposable Implementation
    }
}
