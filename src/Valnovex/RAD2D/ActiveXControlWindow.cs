// *---------------------------------------------------------------------------*
// *   File:    Valnovex.RAD2D.ActiveXControlWindow.cs
// *
// *   Description: .NET Wrapper for the ActiveXControlWindow
// *
// *----*---------*---------*---------*---------*---------*---------*---------*-

using System;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Logging;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Components;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents the window appearing inside the RAD application window, inside of
    /// which the ActiveX control with the user code is instantiated at runtime.
    /// </summary>
    public class ActiveXControlWindow : RadObjectEX
    {

        #region private data members

        /// <summary>
        /// Pointer to the underlying COM object.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.ActiveXControlWindow m_oComRadActiveXControlWindow = null;

        /// <summary>
        /// Pointer to the ViewEvents object associated with the ActiveXControlWindow object.
        /// </summary>
        private ViewEvents m_oViewEvents = null;

        /// <summary>
        /// Holds the cache entry that wrapper-cache code attaches through the internal CacheItem
        /// property; Dispose calls Dispose(false) on it and then clears the field, so this wrapper
        /// owns the entry's cleanup.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        /// <summary>
        /// Set only at the end of Dispose(bool), so a second Dispose or a finalizer run after an
        /// explicit Dispose does nothing and the COM object is never released twice.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion private data members

        #region construction and destruction

        /// <summary>
        /// This constructor is used internally to create a Wrapper for the input COM object.
        /// </summary>
        /// <param name="oComRadActiveXControlWindow">Pointer to the underlying COM object.</param>
        internal ActiveXControlWindow(Valnovex.RAD2D.Interop.RAD2D.ActiveXControlWindow oComRadActiveXControlWindow)
        {
            // The base RADObject constructor has already run, so the logging flag and unique id
            // are set. The argument is stored without a null check: a null here makes every later
            // member fail through ComRadObject with Rad2dStalePointerException.
            m_oComRadActiveXControlWindow = oComRadActiveXControlWindow;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ActiveXControlWindow()
        {
            // Runs only if Dispose() was never called, because Dispose() suppresses finalization.
            // Passing false skips disposing the managed ViewEvents wrapper but still releases the
            // cache item and the COM object.
            Dispose(false);
        }

        #endregion construction and destruction


        #region accessors
        /// <summary>
        /// Returns the COM object associated with this .NET wrapper instance.
        /// </summary>
        /// <remarks>Made this accessor private since we have more specific names
        /// for each different COM object type this wrapper encapsulates.</remarks> 
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException">If the pointer to the underlying COM object is invalid.</exception>
        private Valnovex.RAD2D.Interop.RAD2D.ActiveXControlWindow ComRadObject
        {
            get
            {
                // The field is null when the constructor got null or after Dispose has released
                // and cleared it. Every public member reads the COM object through this getter
                // inside its try block, so this exception reaches HandleRADError like any COM
                // failure.
                if (m_oComRadActiveXControlWindow == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM ActiveXControlWindow object is invalid/stale.");
                }

                return m_oComRadActiveXControlWindow;
            }
        }

        /// <summary>
        /// Accessor to the CacheItem associated with this wrapper object
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }


        /// <summary>
        /// This is an internal method and does not form part of the configuration API. 
        /// It returns the COM object side of a wrapper object when working with 
        /// wrappers and NetBridge/Adapter layer. Refer to documentation of 
        /// igRAD.RADInterface.ComfromNet. Do not use unless you are sure of what you are doing.
        /// </summary>
        /// <returns>Returns object</returns>
        internal override object ComfromNet()
        {
            // Unlike the public members, this call has no try/catch. After disposal the
            // stale-pointer exception goes straight to the caller instead of through
            // HandleRADError.
            return ComRadObject;
        }
        #endregion accessors

        #region methods

        /// <summary>
        /// Marks the ActiveXControlWindow as the active window. If the Recurse argument 
        /// is true then all the child windows nested inside this window are 
        /// acticated. All the other controls that are child windows of the same parent 
        /// window are deactivated.
        /// </summary>
        public void Activate()
        {
            // m_bIsLogging was read once in the RADObject constructor. If logging is switched on
            // or off later, this wrapper still follows the value it saw when it was created.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.Activate", this, 1);
            }

            // Every member follows the same shape: log the start, call COM inside try, send any
            // exception to HandleRADError with a member-specific message, and log the end in
            // finally.
            try
            {
                ComRadObject.Activate();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.Activate");
            }
            finally
            {
                // Because this sits in finally, the end entry is written even when the COM call
                // threw, so start and end entries in the log stay paired.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("ActiveXControlWindow.Activate");
                }
            }
        }

        /// <summary>
        /// Activates the next ActiveXControlWindow in the active Document.
        /// </summary>
        public void ActivateNext()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.ActivateNext", this, 1);
            }

            try
            {
                // This is a pass-through to the COM method with the same logging and error routing
                // as Activate. The wrapper itself changes no state.
                ComRadObject.ActivateNext();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.ActivateNext");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("ActiveXControlWindow.ActivateNext");
                }
            }
        }


        /// <summary>
        /// Activates the previous ActiveXControlWindow in the active Document.
        /// </summary>
        public void ActivatePrevious()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.ActivatePrevious", this, 1);
            }

            try
            {
                // Same pattern as ActivateNext, with the COM call stepping the other way. No
                // wrapper state is touched.
                ComRadObject.ActivatePrevious();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.ActivatePrevious");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("ActiveXControlWindow.ActivatePrevious");
                }
            }
        }


        /// <summary>
        /// Returns the Application object.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Application", this, 1);
                }

                // Both locals stay null if the COM call or the cache lookup fails, which leads to
                // the null check after the finally block.
                object oComRadApplication = null;
                WrapperApplication oApplication = null;

                try
                {
                    // COM hands back a raw object. It is then mapped through the shared
                    // WrapperCacheManager so callers get a WrapperApplication wrapper, not the
                    // interop object.
                    oComRadApplication = ComRadObject.Application;

                    // The cast sits inside the try block, so if the cache returns some other
                    // wrapper type, the InvalidCastException is routed to HandleRADError like a
                    // COM error.
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadApplication);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Application");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oApplication);
                        m_log.LogFunctionEnd("ActiveXControlWindow.Application");
                    }
                }

                // This is reached when the catch block returned normally or the lookup gave null.
                // The caller then gets Rad2dExpectedObjectIsNullException instead of a null
                // Application.
                if (oApplication == null)
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);

                return oApplication;
            }
        }
        /// <summary>
        /// Gets or sets the caption shown in the title bar of a window. 
        /// </summary>
        public string Caption
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Caption", this, 1);
                }

                // If the COM read fails and HandleRADError returns normally, the getter returns
                // null rather than an empty string.
                string strReturn = null;

                try
                {
                    strReturn = ComRadObject.Caption;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Caption");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        // A null result is not logged, so the log shows no Return entry for a
                        // failed or null caption.
                        if (null != strReturn)
                            m_log.LogParameter("Return", strReturn);
                        m_log.LogFunctionEnd("ActiveXControlWindow.Caption");
                    }
                }

                return strReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Caption", this, 1);
                    // This setter uses the two-argument LogParameter overload, unlike the numeric
                    // and Boolean setters, which pass a type name and a string.
                    m_log.LogParameter("In", value);
                }

                try
                {
                    // The value goes to COM unchanged, with no null or length check on the wrapper
                    // side.
                    ComRadObject.Caption = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Caption");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Caption");
                    }
                }
            }
        }

        /// <summary>
        /// Closes the window being referenced.
        /// </summary>
        public void Close()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.Close", this, 1);
            }

            try
            {
                // Only the COM window is closed. The wrapper keeps its COM reference and any
                // cached ViewEvents; those are released only by Dispose.
                ComRadObject.Close();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.Close");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("ActiveXControlWindow.Close");
                }
            }
        }


        /// <summary>
        /// Returns the ViewEvents object. This object receives window events, 
        /// but does not send any.
        /// </summary>
        public ViewEvents EventObject
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.EventObject", this, 1);
                }

                try
                {
                    // The ViewEvents wrapper is created lazily on first access and reused after
                    // that, so every caller shares one event object. This wrapper owns it and
                    // disposes it in Dispose(true).
                    if (m_oViewEvents == null)
                    {
                        Valnovex.RAD2D.Interop.RAD2D.ViewEvents oViewEvents = ComRadObject.EventObject;
                        // If the COM read throws, the field stays null, and the next access tries
                        // again instead of caching the failure.
                        m_oViewEvents = new ViewEvents(oViewEvents);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.EventObject");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", m_oViewEvents);
                        m_log.LogFunctionEnd("ActiveXControlWindow.EventObject");
                    }
                }

                // The check runs after finally, so the end entry is logged first. A failed first
                // creation surfaces as Rad2dExpectedObjectIsNullException unless HandleRADError
                // has already thrown.
                if (m_oViewEvents == null)
                    throw new Rad2dExpectedObjectIsNullException("EventObject is null", m_log);

                return m_oViewEvents;
            }
        }

        /// <summary>
        /// Gets or sets the height of the widow.
        /// </summary>
        public int Height
        {

            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Height", this, 1);
                }

                // Zero is what callers get when the COM read fails and HandleRADError returns. A
                // real height of 0 cannot be told apart from a failure by the return value.
                int iReturn = 0;

                try
                {
                    iReturn = ComRadObject.Height;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Height");
                }
                finally
                {

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", iReturn);
                        m_log.LogFunctionEnd("ActiveXControlWindow.Height");
                    }
                }

                return iReturn;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Height", this, 1);
                    // The int is logged as a type name plus its string form; for example, 1500 is
                    // logged as "System.Int32" and "1500".
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // The value is passed through unchecked. Any range rule, such as rejecting
                    // negatives, is left to the COM object, and its failure goes to
                    // HandleRADError.
                    ComRadObject.Height = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Height");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Height");
                    }
                }
            }
        }
        /// <summary>
        /// Specifies an index value for retrieval of the specified window object from
        /// the Document's collection of active controls.
        /// </summary>
        public string Key(bool recurseFlag = false)
        {
            // The recurseFlag default of false applies when the caller gives no argument. The
            // third LogFunctionStart argument is 2 here, where the members without parameters pass
            // 1.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.Key", this, 2);
                m_log.LogParameter("In", "System.Boolean", recurseFlag.ToString());
            }

            string strReturn = null;

            try
            {
                // get_Key is the interop accessor for a parameterized COM property, so the flag is
                // passed straight through as its argument.
                strReturn = ComRadObject.get_Key(recurseFlag);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.Key");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    // As in Caption, a null key, whether returned or left by a failure, is not
                    // written as a Return entry.
                    if (null != strReturn)
                        m_log.LogParameter("Return", strReturn);
                    m_log.LogFunctionEnd("ActiveXControlWindow.Key");
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Returns the object's unique zero-based index within the parent object's collection.
        /// </summary>
        public int Index
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Index", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // This reads the lowercase interop property index. On failure the getter
                    // returns 0, which is also a valid zero-based index, so a failure looks like
                    // the first position.
                    iReturn = ComRadObject.index;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Index");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", iReturn);
                        m_log.LogFunctionEnd("ActiveXControlWindow.Index");
                    }
                }

                return iReturn;
            }
        }

        /// <summary>
        /// Determines whether the specified attribute set is present on this object.
        /// </summary>
        /// <param name="strName">Name of the attribute set to be queried.</param>
        /// <returns></returns>
        public override bool IsAttributeSetPresent(string strName)
        {
            // Overrides the RadObjectEX default, which always returns false, with a real COM
            // query.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", strName);
            }

            // The default false is returned when the COM query fails, so a failure reads as "not
            // present".
            bool bReturn = false;

            try
            {
                // strName goes to COM unchanged. Any null or empty name is handled by the COM
                // side, and an error from it ends in HandleRADError.
                bReturn = ComRadObject.get_IsAttributeSetPresent(strName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.IsAttributeSetPresent");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("ActiveXControlWindow.IsAttributeSetPresent");
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Gets or sets the left position of the window, measured in twips. 
        /// </summary>
        public int Left
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Left", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // Same as the other integer getters: 0 stands for both a real left edge of 0
                    // and a failed read.
                    iReturn = ComRadObject.Left;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Left");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.Left");
                    }
                }

                return iReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Left", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // The position is forwarded unchanged. This setter does no conversion between
                    // units.
                    ComRadObject.Left = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Left");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Left");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the object's owner.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Parent", this, 1);
                }

                // The override is typed as RADObject, but here the owner is always resolved as a
                // Document wrapper.
                Document oParent = null;
                Valnovex.RAD2D.Interop.RAD2D.Document oComParent = null;

                try
                {
                    oComParent = ComRadObject.Parent;

                    // The COM Document is turned into its wrapper through the shared cache. A
                    // wrong wrapper type raises InvalidCastException inside the try block and goes
                    // to HandleRADError.
                    oParent = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComParent);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Parent");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oParent);
                        m_log.LogFunctionEnd("ActiveXControlWindow.Parent");
                    }
                }

                // A null Document after the try block becomes Rad2dExpectedObjectIsNullException,
                // so callers of Parent on this type never receive null.
                if (oParent == null)
                    throw new Rad2dExpectedObjectIsNullException("Document is null", m_log);

                return oParent;
            }
        }

        /// <summary>
        /// Repaints a window.
        /// </summary>
        public void Repaint()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ActiveXControlWindow.Repaint", this, 1);
            }

            try
            {
                // A pass-through with the usual logging and error routing. The wrapper's own state
                // is not touched.
                ComRadObject.Repaint();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in ActiveXControlWindow.Repaint");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("ActiveXControlWindow.Repaint");
                }
            }
        }

        /// <summary>
        /// Gets or sets the top position of the window, measured in twips. 
        /// </summary>
        public int Top
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Top", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // On failure 0 is returned, the same value as a window at the top edge.
                    iReturn = ComRadObject.Top;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Top");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.Top");
                    }
                }

                return iReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Top", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // Forwarded unchanged, like Left, with no check or conversion here.
                    ComRadObject.Top = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Top");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Top");
                    }
                }
            }
        }

        /// <summary>
        /// The vertical size, in metres, that an AcitveX Control should be in order to fill 
        /// the window. This height takes into account all window elements such as nested child 
        /// and borders. This size is independent of Dimension Variables expression.
        /// </summary>
        public int UsableHeight
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.UsableHeight", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // The value comes straight from COM with no unit conversion, even though the
                    // property is an int.
                    iReturn = ComRadObject.UsableHeight;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.UsableHeight");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.UsableHeight");
                    }
                }

                return iReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.UsableHeight", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // The setter passes the requested size to COM. Whether the window resizes, or
                    // the write is rejected, is up to the COM object.
                    ComRadObject.UsableHeight = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.UsableHeight");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.UsableHeight");
                    }
                }
            }
        }


        /// <summary>
        /// The horizontal size, in metres, that an AcitveX Control should be in order to fill 
        /// the window. This width takes into account all window elements such 
        /// as nested child and borders. This size is independent of Dimension Variables 
        /// expression.
        /// </summary>
        public int UsableWidth
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.UsableWidth", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // Mirrors UsableHeight for the horizontal size, including 0 being returned
                    // when the read fails.
                    iReturn = ComRadObject.UsableWidth;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.UsableWidth");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.UsableWidth");
                    }
                }

                return iReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.UsableWidth", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // Forwarded unchanged. A rejection by COM goes to HandleRADError like the
                    // other setters.
                    ComRadObject.UsableWidth = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.UsableWidth");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.UsableWidth");
                    }
                }
            }
        }

        /// <summary>
        /// Returns/sets a Boolean expression indicating whether the object 
        /// is visible or not.
        /// </summary>
        public bool Visible
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Visible", this, 1);
                }

                // A failed read returns false, so a failure looks like a hidden window.
                bool bReturn = false;

                try
                {
                    bReturn = ComRadObject.Visible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Visible");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.Visible");
                    }
                }

                return bReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Visible", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The Boolean is forwarded as is. Whether hiding also changes activation is up
                    // to the COM object.
                    ComRadObject.Visible = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Visible");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Visible");
                    }
                }
            }
        }

        /// <summary>
        /// Returns/sets the outside width of the window.
        /// </summary>
        public int Width
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Width", this, 1);
                }

                int iReturn = 0;

                try
                {
                    // On failure 0 is returned, as with Height.
                    iReturn = ComRadObject.Width;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Width");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.Width");
                    }
                }

                return iReturn;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.Width", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // Forwarded unchanged, with no check on the wrapper side.
                    ComRadObject.Width = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.Width");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.Width");
                    }
                }
            }
        }

        /// <summary>
        /// Returns/sets the window state of the specified window.
        /// </summary>
        public WindowStateConstants WindowState
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.WindowState", this, 1);
                }

                // igWindowStateNormal is the fallback result when the COM read fails and
                // HandleRADError returns.
                WindowStateConstants wscReturn = WindowStateConstants.igWindowStateNormal;

                try
                {
                    // The enum cast converts by underlying numeric value, with no check. A COM
                    // value that has no named member in WindowStateConstants still comes through
                    // as that number.
                    wscReturn = (WindowStateConstants)ComRadObject.WindowState;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.WindowState");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        // The log records the wrapper enum's type name and its ToString text. For
                        // a value with no named member, the text is the bare number.
                        m_log.LogParameter("Return", wscReturn.GetType().ToString(), wscReturn.ToString());
                        m_log.LogFunctionEnd("ActiveXControlWindow.WindowState");
                    }
                }

                return wscReturn;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ActiveXControlWindow.WindowState", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The reverse cast, also by numeric value and unchecked. Any value of the
                    // wrapper enum is handed to COM, which decides whether to accept it.
                    Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants eState = (Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants)value;
                    ComRadObject.WindowState = eState;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ActiveXControlWindow.WindowState");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("ActiveXControlWindow.WindowState");
                    }
                }
            }
        }



        #endregion methods
        #region Cleanup
        /// <summary>
        /// Releases the wrapper, its cache item and the underlying COM object.
        /// </summary>
        internal new void Dispose()
        {
            // Explicit disposal: passing true also disposes the owned ViewEvents, and
            // SuppressFinalize then keeps the finalizer from running Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected void Dispose(bool bDisposing)
        {
            // The guard makes repeated calls harmless. Everything below runs at most once per
            // instance.
            if (false == m_bDisposed)
            {
                // ViewEvents is a managed object that may already have been finalized when this
                // runs from the finalizer, so it is touched only on explicit disposal.
                if (true == bDisposing)
                {
                    if (null != m_oViewEvents)
                    {
                        m_oViewEvents.Dispose();
                        m_oViewEvents = null;
                    }
                }

                // The cache item is released on both the explicit and the finalizer path, then
                // cleared so it is not used after disposal.
                if (null != m_oCacheItem)
                    m_oCacheItem.Dispose(false);
                m_oCacheItem = null;
                if (null != m_oComRadActiveXControlWindow)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step. Any other managed reference to this same COM object
                    // then becomes unusable.
                    int refco = Marshal.FinalReleaseComObject(m_oComRadActiveXControlWindow);
                    // Clearing the field makes every later member call fail through ComRadObject
                    // with Rad2dStalePointerException.
                    m_oComRadActiveXControlWindow = null;
                }

                // Set last, so an exception partway through the release steps leaves the instance
                // marked as not disposed.
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
