/*
 * Wraps one COM menu of the drawing application as a managed Menu object. Each property or method
 * reads the COM menu through the ComRadObject guard, logs its inputs and result when m_bIsLogging
 * is set, and passes any exception to HandleRADError. Child and parent collections are built as
 * new Menus or MenuControls wrappers on every read, while Application is resolved through the
 * wrapper cache manager. Delete removes the menu on the COM side and then disposes this wrapper.
 * Disposal fully releases the COM reference and detaches the cache item, so later calls fail as
 * stale.
 */
using System;
using Valnovex.RAD2D.Stubs;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Besides its COM reference, this wrapper can be linked to a CacheItem, which it detaches when
    /// disposed.
    /// </summary>
    public class Menu : RADObject
    {
        #region ComRadObject Accessor/Mutator ----

        /// <summary>
        /// The only COM reference. It becomes null after Dispose, which makes ComRadObject throw
        /// Rad2dStalePointerException.
        /// </summary>
        private Interop.RAD2D.Menu m_oComRadMenu = null;
        /// <summary>
        /// Guards Dispose(bool) so the release runs at most once, including when the finalizer runs
        /// after Delete.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Assigned by other code through the CacheItem property; Dispose(bool) disposes it and
        /// clears it.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        #endregion

        #region Constructors ----

        /// <summary>
        /// A null COM menu is rejected here. Since only Dispose clears the field afterwards, a null
        /// field always means this wrapper was disposed.
        /// </summary>
        internal Menu(Interop.RAD2D.Menu oComRadMenu)
	    {
            if (oComRadMenu == null) throw new ArgumentNullException("menu");
		    m_oComRadMenu = oComRadMenu;
	    }
	    #endregion

        #region Destructors ----
        /// <summary>
        /// Runs only when Dispose() was not called, because that call suppresses finalization. It
        /// still detaches the cache item and releases the COM menu.
        /// </summary>
        ~Menu()
        {
            Dispose(false);
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Every member reaches COM through this guard, so any use after Delete or Dispose throws
        /// Rad2dStalePointerException.
        /// </summary>
        private Interop.RAD2D.Menu ComRadObject
        {
            get
            {
                if (m_oComRadMenu == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("Menu is invalid/stale.");
                }
                return m_oComRadMenu;
            }
        }

        #region RADObject Members

        /// <summary>
        /// Hands the raw COM menu to the RADObject base, going through the stale guard.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        #endregion
        #region Internal Properties ----

        /// <summary>
        /// Bi-directional getter/setter for the CacheItem that is currently associated with this .NET 
        /// wrapper (if it has one).
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            // Assigning a new item does not dispose the old one; only Dispose(bool) disposes the
            // item held at that moment.
            set { m_oCacheItem = value; }
        }
        #endregion

        #region Application ----

        /// <summary>
        /// Returns the Application being applied on the Menu.
        /// </summary>
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                Object oApplication = null;
                Valnovex.RAD2D.WrapperApplication value = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Application", this, 1);
                }
                try
                {
                    // Resolves the COM Application to the managed WrapperApplication through the
                    // wrapper cache manager. A null result or a failed cast goes to
                    // HandleRADError, and the getter returns null if that handler returns.
                    oApplication = ComRadObject.Application;
                    value = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                    if (null == value)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value);
                    m_log.LogFunctionEnd("Menu.Application");
                }
                return value;
            }
        }
        #endregion

        #region Checked ----

        /// <summary>
        /// Checked property of the Menu
        /// </summary>
        public int Checked
        {
            get
            {
                int value = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Checked", this, 1);
                }
                try
                {
                    value = ComRadObject.Checked;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Checked value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", value.ToString());
                    m_log.LogFunctionEnd("Menu.Checked");
                }
                return value;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Checked", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Written straight to COM with no range check in the wrapper.
                    ComRadObject.Checked = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Menu.Checked value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Menu.Checked");
                }
            }
        }
        #endregion

        #region Command ----

        /// <summary>
        ///Command property of the Menu. 
        ///</summary>
        public int Command
        {
            get
            {
                int value = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Command", this, 1);
                }
                try
                {
                    // The COM Command value is turned into text and parsed. A command of "42"
                    // yields 42, but text that is not an integer makes Convert.ToInt32 throw
                    // FormatException, which is handled like a COM error and leaves the result at
                    // 0.
                    value = Convert.ToInt32(ComRadObject.Command.ToString());
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Command value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", value.ToString());
                    m_log.LogFunctionEnd("Menu.Command");
                }
                return value;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Command", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Stores the integer in the same COM Command property that CommandProgId
                    // writes.
                    ComRadObject.Command = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Menu.Command value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Menu.Command");
                }
            }
        }

        #endregion

        #region CommandProgId ----
        /// <summary>
        /// CommandProgId property of Interfaces.IMenu
        /// </summary>
        public String CommandProgId
        {
            // Write-only. It assigns the string to the COM Command property, the same one the int
            // Command setter writes, so a later read of Command parses this text.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.CommandProgId", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? String.Empty);
                }
                try
                {
                    ComRadObject.Command = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Menu.CommandProgId value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Menu.CommandProgId");
                }
            }
        }

        #endregion

        #region Controls ----

        public MenuControls Controls
        {
            get
            {
                MenuControls oMenuControls = null;
                Interop.RAD2D.MenuControls oComMenuControls = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Controls", this, 1);
                }
                try
                {
                    // Builds a new MenuControls wrapper around the COM controls on every read
                    // instead of asking the wrapper cache, so two reads give two distinct managed
                    // objects.
                    oComMenuControls = ComRadObject.Controls;
                    oMenuControls = new MenuControls(oComMenuControls);
                    if (null == oMenuControls)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid MenuControls object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Controls value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<Valnovex.RAD2D.MenuControl>("Return", oMenuControls);
                    m_log.LogFunctionEnd("Menu.Controls");
                }
                return oMenuControls;
            }
        }
        #endregion

        #region Delete ----

        /// <summary>
        /// Deletes the Menu object from the Menus collection.
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Menu.Delete", this, 0);
            }
            try
            {
                // Delete is sent to COM first, and this wrapper is disposed only if that succeeds.
                // A failed Delete leaves the wrapper and its COM reference intact.
                ComRadObject.Delete();
                // This does not suppress finalization, but m_bDisposed makes the later finalizer
                // run do nothing. From here on, every member throws Rad2dStalePointerException
                // through the guard.
                Dispose(true);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Menu.Delete.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Menu.Delete");
            }
        }

        #endregion

        #region Menus ----

        /// <summary>
        /// Menus property of Interfaces.IMenu
        /// </summary>
        public Valnovex.RAD2D.Menus Menus
        {
            get
            {
                Valnovex.RAD2D.Menus value = null;
                Interop.RAD2D.Menus oComRadMenus = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Menus", this, 1);
                }
                try
                {
                    // When COM returns null, no wrapper is built and null is returned without
                    // raising an error.
                    oComRadMenus = ComRadObject.Menus;
                    if (oComRadMenus != null)
                    {
                        value = new Valnovex.RAD2D.Menus(oComRadMenus);
                        if (null == value)
                        {
                            throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid Menus object.", m_log);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Menus value.");
                }

                if (m_bIsLogging)
                {
                    // Only a non-null result is logged as the return value, which covers the null
                    // case above.
                    if(value != null)
                        m_log.LogParameter<Valnovex.RAD2D.Menu>("Return", value);
                    m_log.LogFunctionEnd("Menu.Menus");
                }
                return value;
            }
        }

        #endregion

        #region Name ----

        /// <summary>
        /// Name property of the Menu
        /// </summary>
        public String Name
        {
            get
            {
                String value = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Name", this, 1);
                }
                try
                {
                    value = ComRadObject.Name;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Name value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", value ?? String.Empty);
                    m_log.LogFunctionEnd("Menu.Name");
                }
                return value;
            }
            // Written to COM as given; the wrapper itself does no validation of the name.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? String.Empty);
                }
                try
                {
                    ComRadObject.Name = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting Menu.Name value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Menu.Name");
                }
            }
        }

        #endregion

        #region Parent ----

        /// <summary>
        /// Parent property of the Menu
        /// </summary>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                Valnovex.RAD2D.Menus value = null;
                Interop.RAD2D.Menus oComRadMenus = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menu.Parent", this, 1);
                }
                try
                {
                    if(value==null)
                    {
                        // Every read wraps the COM parent collection in a new Menus object rather
                        // than looking it up in the wrapper cache.
                        oComRadMenus = ComRadObject.Parent;
                        value = new Valnovex.RAD2D.Menus(oComRadMenus);
                        if (null == value)
                        {
                            throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid Menus object.", m_log);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Menu.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<Valnovex.RAD2D.Menu>("Return", value);
                    m_log.LogFunctionEnd("Menu.Parent");
                }
                return value;
            }
        }

        #endregion
        #endregion

        #region FUNCTIONS

        #region IDisposable Members
        /// <summary>
        /// Do not make this method Public.  It should be called through Dispose only.
        /// </summary>
        internal void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            Dispose(true);
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IHelper Interface Members

        /// <summary>
        /// Detaches the cache item before releasing COM, so the cache link is gone before the COM
        /// menu is freed.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            int iReturn;

            // Check to see if Dispose has already been called.
            if (!this.m_bDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (bDisposing)
                {
                    // Dispose managed resources.
                }

                if (m_oCacheItem != null)
                {
                    // The cache item receives Dispose(false) whatever value bDisposing has here.
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                // Release unmanaged resources. If disposing is false, 
                // only the following code is executed.
                if (m_oComRadMenu != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's count to zero,
                    // not by one. Every managed reference to this same COM menu is detached, not
                    // just this wrapper's.
                    iReturn = Marshal.FinalReleaseComObject(m_oComRadMenu);
                    m_oComRadMenu = null;
                }

                // Note disposing has been done.
                m_bDisposed = true;
            }
        }
        #endregion

        #endregion
    }
}
