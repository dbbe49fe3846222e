/*
 * Exposes the application's COM toolbar collection as a .NET collection of ToolBar wrappers that
 * COM clients can also use. Every public member follows the same sequence: optionally log entry
 * and inputs, call COM through ComRadObject inside a try block, turn COM results into wrappers
 * through the shared wrapper cache, pass any exception to HandleRADError, then log the result and
 * exit. Integer indexing is zero-based on this side and shifted by one before it reaches COM, and
 * enumeration walks that integer indexer. After disposal the COM reference is released and set to
 * null, so every later member fails through ComRadObject with a stale-pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Stubs;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Interop.RADNetBridge;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients get no generated class interface and reach this
    /// type only through the interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ToolBars : RADObject, IEnumerable<ToolBar>
    {
        /// <summary>
        /// This is the only link to the COM collection. The constructor sets it once and only
        /// Dispose sets it to null, which is the condition ComRadObject checks to detect a released
        /// wrapper.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.ToolBars m_oComRadToolbars = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #region COM Constructor and Destructor
        /// <summary>
        /// COM Constructor
        /// </summary>
        /// <param name="oComRadToolbars"></param>
        internal ToolBars(Valnovex.RAD2D.Interop.RAD2D.ToolBars oComRadToolbars)
        {
            // Because null is rejected here, a null field later can only mean that the wrapper was
            // disposed, and ComRadObject relies on that.
            if (null == oComRadToolbars)
                throw new System.ArgumentNullException("Toolbars");

            // The caller's reference is stored as is. Dispose later calls FinalReleaseComObject on
            // it, which affects the runtime callable wrapper that every managed reference to this
            // COM object shares.
            m_oComRadToolbars = oComRadToolbars;
        }   

        /// <summary>
        /// Runs only if Dispose() was not called, because Dispose() suppresses finalization.
        /// Passing false skips the managed-only branch but still releases the COM object.
        /// </summary>
        ~ToolBars()
        {
            // The finalizer goes through the same m_bDisposed guard, so a wrapper that was never
            // disposed still gives up its COM reference exactly once.
            Dispose(false);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Every COM access goes through this getter, so using the wrapper after Dispose throws
        /// Rad2dStalePointerException instead of dereferencing a null field. Inside the members'
        /// try blocks, that exception reaches HandleRADError like any COM failure.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.ToolBars ComRadObject
        {
            get
            {
                if (m_oComRadToolbars == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Toolbars object is invalid/stale.");
                }
                return m_oComRadToolbars;
            }
        }

        /// <summary>
        /// Hands the raw COM collection to base-class code. It goes through ComRadObject, so after
        /// disposal it throws instead of returning null.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        /// <summary>
        /// Asks the shared wrapper cache for the ToolBar wrapper of a COM toolbar, tagging the
        /// request with igToolBar. The cast throws InvalidCastException if the cache returns
        /// another wrapper type. A null from the cache is passed back, and the callers turn it into
        /// RAD2dNullReturned.
        /// </summary>
        internal ToolBar GetToolbar(Valnovex.RAD2D.Interop.RAD2D.ToolBar oComRadToolbar)
        {
            ToolBar oRadToolBar = (ToolBar)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadToolbar, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igToolBar));
            return oRadToolBar;
        }
        #endregion

        /// <summary>
        /// Creates a new Toolbar in the toolbars collection with the specified list of commands.
        /// </summary>
        /// <param name="Name"> Name to display as the title of the new toolbar</param>
        /// <param name="dockingFlags">DockingFlagsConstants to specify where a Toolbar can be docked</param>
        /// <param name="dockingLocation">Specifies the location where a Toolbar can be docked</param>
        /// <param name="floatX">x-position when Toolbar is set to floating</param>
        /// <param name="floatY">y-position when Toolbar is set to floating</param>
        /// <param name="DefaultToolbar">Specifies whether or not this is the default toolbar</param>
        /// <param name="cmdIDs">Array of CommandID objects to specify which Commands are on this Toolbar</param>
        /// <returns>The newly created Toolbar Object</returns>
        public Valnovex.RAD2D.ToolBar Add(string Name, Valnovex.RAD2D.DockingFlagsConstants dockingFlags, Valnovex.RAD2D.DockingLocationConstants dockingLocation, int floatX, int floatY, bool DefaultToolbar, int[] cmdIDs)
        {
            // Stays null unless both the COM call and the wrapping succeed. If HandleRADError
            // returns instead of throwing, this null is what the caller receives and what the log
            // records as the return value.
            ToolBar oRADToolBar = null;
            // m_bIsLogging and m_log are inherited from RADObject. When logging is off, no log
            // calls are made and only the COM work below runs.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Toolbars.Add", this, 8);

                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
                m_log.LogParameter("In", "System.Boolean", DefaultToolbar.ToString());
                // The command array goes through the generic array overload of LogParameter
                // instead of being formatted with ToString.
                m_log.LogParameter<int>("System.Int32", cmdIDs);
            }

            try
            {
                // The wrapper enums are cast to the interop enums by numeric value, so each
                // DockingFlagsConstants and DockingLocationConstants member must keep the same
                // number as its interop counterpart. GetToolbar then wraps the COM result.
                oRADToolBar = GetToolbar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants )dockingLocation, floatX, floatY, DefaultToolbar, cmdIDs));
                // A null wrapper is turned into an exception inside the try, so it reaches
                // HandleRADError the same way a COM failure does.
                if (null == oRADToolBar)
                {
                    throw new RAD2dNullReturned("Toolbars.Add () failed to create a Toolbar Object.", m_log);
                }
            }
            catch (Exception ex)
            {
                // Every exception is passed to HandleRADError with a message naming this method.
                // That includes the RAD2dNullReturned thrown just above and a stale-pointer
                // exception from ComRadObject.
                this.HandleRADError(ex, "Error in  Toolbars.Add.");
            }

            // Runs after the catch, so the return value is logged whether the call succeeded or
            // HandleRADError handled a failure without throwing.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRADToolBar);
                m_log.LogFunctionEnd("Toolbars.Add");
            }
            return oRADToolBar;
        }

        /// <summary>
        /// Creates a new Toolbar in the toolbars collection with the specified list of commands.
        /// </summary>
        /// <param name="Name"> Name to display as the title of the new toolbar</param>
        /// <param name="dockingFlags">DockingFlagsConstants to specify where a Toolbar can be docked</param>
        /// <param name="dockingLocation">Specifies the location where a Toolbar can be docked</param>
        /// <param name="floatX">x-position when Toolbar is set to floating</param>
        /// <param name="floatY">y-position when Toolbar is set to floating</param>
        /// <param name="DefaultToolbar">Specifies whether or not this is the default toolbar</param>
        /// <param name="cmdIDs">Array of CommandID objects to specify which Commands are on this Toolbar</param>
        /// <returns>The newly created Toolbar Object</returns>
        public Valnovex.RAD2D.ToolBar Add(string Name, Valnovex.RAD2D.DockingFlagsConstants dockingFlags, Valnovex.RAD2D.DockingLocationConstants dockingLocation, int floatX, int floatY, bool DefaultToolbar, CommandConstants[] cmdIDs)
        {
            // Works the same way as the int[] overload: log the inputs, create through COM, wrap
            // the result, and fail through HandleRADError when the result is null.
            ToolBar oRADToolBar = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Toolbars.Add", this, 8);

                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
                m_log.LogParameter("In", "System.Boolean", DefaultToolbar.ToString());
                // Unlike the int[] overload, this call passes an "In" direction together with the
                // CommandConstants array.
                m_log.LogParameter< CommandConstants>("In", cmdIDs);
            }

            try
            {
                // The CommandConstants array is handed to the COM Add unchanged, with the same
                // docking enum casts as the int[] overload. Only the element type of the command
                // list differs.
                oRADToolBar = GetToolbar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants)dockingLocation, floatX, floatY, DefaultToolbar, cmdIDs));
                if (null == oRADToolBar)
                {
                    throw new RAD2dNullReturned("Toolbars.Add () failed to create a Toolbar Object.", m_log);
                }
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in Toolbars.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRADToolBar);
                m_log.LogFunctionEnd("Toolbars.Add");
            }
            return oRADToolBar;
        }

        /// <summary>
        /// Creates a new Toolbar in the toolbars collection without commands.
        /// </summary>
        /// <param name="Name"> Name to display as the title of the new toolbar</param>
        /// <param name="dockingFlags">DockingFlagsConstants to specify where a Toolbar can be docked</param>
        /// <param name="dockingLocation">Specifies the location where a Toolbar can be docked</param>
        /// <param name="floatX">x-position when Toolbar is set to floating</param>
        /// <param name="floatY">y-position when Toolbar is set to floating</param>
        /// <param name="DefaultToolbar">Specifies whether or not this is the default toolbar</param>
        /// <returns>The newly created Toolbar Object</returns>
        public Valnovex.RAD2D.ToolBar Add(string Name, Valnovex.RAD2D.DockingFlagsConstants dockingFlags, Valnovex.RAD2D.DockingLocationConstants dockingLocation, int floatX, int floatY, bool DefaultToolbar)
        {
            ToolBar oRADToolBar = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Toolbars.Add", this, 7);

                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
                m_log.LogParameter("In", "System.Boolean", DefaultToolbar.ToString());
            }

            try
            {
                // The null command list is what makes this the overload without commands. The
                // docking values are cast and the result is wrapped exactly as in the other Add
                // overloads.
                oRADToolBar = GetToolbar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants)dockingLocation, floatX, floatY, DefaultToolbar, null));
                if (null == oRADToolBar)
                {
                    throw new RAD2dNullReturned("Toolbars.Add () failed to create a Toolbar Object.", m_log);
                }
            }
            catch (Exception ex)
            {
                this.HandleRADError(ex, "Error in Toolbars.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRADToolBar);
                m_log.LogFunctionEnd("Toolbars.Add");
            }
            return oRADToolBar;
        }

        /// <summary>
        /// Gets the parent application
        /// </summary>
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                object oRADApp = null;
                WrapperApplication oApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.Application", this, 1);
                }

                try
                {
                    // The COM Application comes back as a plain object. The wrapper cache maps it
                    // to its managed wrapper, and the cast requires that wrapper to be a
                    // WrapperApplication.
                    oRADApp = ComRadObject.Application;
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADApp);
                    // A cache miss and a null COM Application both end up here as
                    // RAD2dNullReturned, which the catch below handles.
                    if (null == oApplication)
                    {
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the COM read, the cache lookup, the cast and the null check all
                    // arrive here with one message.
                    this.HandleRADError(ex, "Error in getting Toolbars.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Toolbars.Application");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Set/Get the ClassicIcons for the toolbar
        /// </summary>
        public bool ClassicIcons
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.ClassicIcons", this, 1);
                }

                try
                {
                    // Each read goes to the COM collection and nothing is cached in this wrapper,
                    // so the value reflects the application's current setting.
                    boolRetVal = this.ComRadObject.ClassicIcons;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.ClassicIcons value.");
                }

                if (m_bIsLogging)
                {
                    // The boolean is logged as text, such as "False", after the try. A failure
                    // that HandleRADError handled therefore logs the default false.
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.ClassicIcons");
                }
                // Returns false when the COM read failed and HandleRADError did not throw, and
                // callers cannot tell that apart from a real false.
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.ClassicIcons", this, 1);
                    // The value is logged as text, for example "True", before COM is called, so a
                    // failed set still appears in the log with the value that was requested.
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The setter writes straight through to COM and never reads the value back, so
                    // the log shows only the requested value.
                    this.ComRadObject.ClassicIcons = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.ClassicIcons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.ClassicIcons");
                }
            }
        }

        /// <summary>
        /// Set/Get the ColorButtons on the toolbar
        /// </summary>
        public bool ColorButtons
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.ColorButtons", this, 1);
                }

                try
                {
                    // The same read-through pattern as ClassicIcons. The value belongs to the COM
                    // toolbar collection itself, not to an individual ToolBar wrapper.
                    boolRetVal = this.ComRadObject.ColorButtons;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.ColorButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.ColorButtons");
                }
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.ColorButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    this.ComRadObject.ColorButtons = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.ColorButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.ColorButtons");
                }
            }
        }

        /// <summary>
        /// Set/Get the DisplayToolTips on the toolbar
        /// </summary>
        public bool DisplayToolTips
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.DisplayToolTips", this, 1);
                }

                try
                {
                    // Read from the COM collection on each access. A failed read returns false
                    // once HandleRADError has dealt with it.
                    boolRetVal = this.ComRadObject.DisplayToolTips;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.DisplayToolTips value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.DisplayToolTips");
                }
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.DisplayToolTips", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The new value goes straight to COM. Callers get no error result, only
                    // whatever HandleRADError does with a failure.
                    this.ComRadObject.DisplayToolTips = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.DisplayToolTips value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.DisplayToolTips");
                }
            }
        }

        /// <summary>
        /// Set/Get the FlatButtons for the toolbar
        /// </summary>
        public bool FlatButtons
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.FlatButtons", this, 1);
                }

                try
                {
                    // The COM result is copied into the local first, so the exit log and the
                    // returned value always agree.
                    boolRetVal = this.ComRadObject.FlatButtons;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.FlatButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.FlatButtons");
                }
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.FlatButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Written through to COM with no local copy kept, so a later read asks COM
                    // again.
                    this.ComRadObject.FlatButtons = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.FlatButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.FlatButtons");
                }
            }
        }

        /// <summary>
        /// Set/Get the GripperBar on the toolbar
        /// </summary>
        public bool GripperBar
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.GripperBar", this, 1);
                }

                try
                {
                    // Read from the collection-level COM property, not from any single ToolBar.
                    boolRetVal = this.ComRadObject.GripperBar;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.GripperBar value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.GripperBar");
                }
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.GripperBar", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // No check on the current value is made first, so setting the same value again
                    // still makes a COM call.
                    this.ComRadObject.GripperBar = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.GripperBar value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.GripperBar");
                }
            }
        }

        /// <summary>
        /// Set/Get the LargeButtons on the toolbar
        /// </summary>
        public bool LargeButtons
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                bool boolRetVal = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.LargeButtons", this, 1);
                }

                try
                {
                    // Like the other display switches in this class, this is a collection-wide
                    // setting read straight from COM.
                    boolRetVal = this.ComRadObject.LargeButtons;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.LargeButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.LargeButtons");
                }
                return boolRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.LargeButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // A failure in the COM write goes only to HandleRADError. Nothing in this
                    // setter reports it back to the caller.
                    this.ComRadObject.LargeButtons = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.LargeButtons value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.LargeButtons");
                }
            }
        }

        /// <summary>
        /// Get Parent window manager (application object)
        /// </summary>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                object oRADApp = null;
                WrapperApplication oApp = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.Parent", this, 1);
                }

                try
                {
                    // Reads the COM Parent instead of Application but expects the same kind of
                    // object. The cache result must be a WrapperApplication, which is returned
                    // through the override typed as RADObject.
                    oRADApp = ComRadObject.Parent;
                    oApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADApp);
                    if (null == oApp)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Application object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApp);
                    m_log.LogFunctionEnd("Toolbars.Parent");
                }
                // Typed as RADObject for the base class, but the value is always a
                // WrapperApplication or null, because oApp is declared as WrapperApplication.
                return oApp;
            }
        }

        /// <summary>
        /// Set/Get the TransparentColor for the toolbar
        /// </summary>
        public int TransparentColor
        {
            get
            {
                // Variable that indicates what status should be returned to the caller.
                int nRetVal = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.TransparentColor", this, 1);
                }

                try
                {
                    // The integer is passed unchanged in both directions, with no conversion or
                    // validation in this wrapper. ColorConstants members can be cast to int for
                    // it.
                    nRetVal = this.ComRadObject.TransparentColor;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.TransparentColor value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.TransparentColor");
                }
                // Zero is returned after a failure that HandleRADError handled, and zero equals
                // igBlackColor in ColorConstants.
                return nRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.TransparentColor", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    this.ComRadObject.TransparentColor = value;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in setting Toolbars.TransparentColor value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Toolbars.TransparentColor");
                }
            }
        }

        /// <summary>
        /// Gets the number of Toolbars available in the application.
        /// </summary>
        public int Count
        {
            get
            {
                int nRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.Count", this, 1);
                }

                try
                {
                    // Read from COM on every call. The enumerator reads Count on each MoveNext, so
                    // each step of a foreach makes a COM round trip just for the count.
                    nRetVal = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    // If HandleRADError does not throw, Count reports 0, which also makes MoveNext
                    // end an enumeration immediately.
                    this.HandleRADError(ex, "Error in getting Toolbars.Count value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nRetVal.ToString());
                    m_log.LogFunctionEnd("Toolbars.Count");
                }
                return nRetVal;
            }
        }

        /// <summary>
        /// Gets the Toolbar at the desired index in the Toolbars collection.
        /// </summary>
        /// <param name="index">Name of the Toolbar to retrieve from the collection</param>
        /// <returns>An Valnovex.RAD2D.Toolbar Object of specified Toolbar</returns>
        public Valnovex.RAD2D.ToolBar this[string index]
        {
            get
            {
                // Variable that indicates what value should be returned to the caller.
                ToolBar oRadToolbar = null;
                Valnovex.RAD2D.Interop.RAD2D.ToolBar oComRadToolbar = null;
                // Validation happens before logging starts, so a null or empty name throws
                // RAD2dInvalidInput with no log entry. It is thrown outside the try, so it
                // bypasses HandleRADError.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("Sections.this, Section Name provided is NULL or Empty.", this.m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Toolbars.this", this, 1);
                    m_log.LogParameter("In", "System.String", index.ToString());
                }

                try
                {
                    // The name is passed to the COM get__Item as it is. Lookup rules such as case
                    // handling are left to the COM collection.
                    oComRadToolbar = this.ComRadObject.get__Item(index);
                    // Two separate null checks distinguish a missing COM toolbar from a failed
                    // wrapper lookup, although both raise the same message.
                    if (null == (object)oComRadToolbar)
                    {
                        throw new RAD2dNullReturned("Toolbars.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }

                    oRadToolbar = this.GetToolbar(oComRadToolbar);
                    if (null == oRadToolbar)
                    {
                        throw new RAD2dNullReturned("Toolbars.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // Catches the RAD2dNullReturned thrown above as well as COM errors. The
                    // RAD2dInvalidInput for an empty name was thrown before the try and is not
                    // handled here.
                    this.HandleRADError(ex, "Error in getting Toolbars.this value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadToolbar);
                    m_log.LogFunctionEnd("Toolbars.this");
                }
                return oRadToolbar;
            }
        }

        /// <summary>
        /// Gets the ToolBar at the desired index in the ToolBars collection.
        /// </summary>
        /// <param name="index">Number index of the Toolbar to retrieve from the collection</param>
        /// <returns>An Valnovex.RAD2D.ToolBar Object, Toolbar specified</returns>
        public Valnovex.RAD2D.ToolBar this[int index]
        {
            get
            {
                // Variable that indicates what value should be returned to the caller.
                ToolBar oRadToolbar = null;
                Valnovex.RAD2D.Interop.RAD2D.ToolBar oComRadToolbar = null;

                // Unlike the string indexer, logging starts before validation, so a rejected
                // negative index still produces a log entry before RAD2dInvalidInput is thrown.
                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("Toolbars.this", this, 1);
                    this.m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Only negative values are rejected here. An index at or beyond Count is still
                // sent to COM, and the outcome is routed through HandleRADError or ends in
                // RAD2dNullReturned.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Sections.this, Index should be >= 0", this.m_log);
                }

                try
                {
                    // The index is shifted by one before it reaches COM. Index 0 becomes
                    // get__Item(1), and with Count 3 the last valid index, 2, becomes
                    // get__Item(3).
                    oComRadToolbar = this.ComRadObject.get__Item(index+1);
                    if (null == (object)oComRadToolbar)
                    {
                        throw new RAD2dNullReturned("Toolbars.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }

                    // The COM toolbar is wrapped through the same cache path that Add uses.
                    oRadToolbar = this.GetToolbar(oComRadToolbar);
                    if (null == oRadToolbar)
                    {
                        throw new RAD2dNullReturned("Toolbars.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Toolbars.this value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRadToolbar);
                    m_log.LogFunctionEnd("Toolbars.this");
                }
                return oRadToolbar;
            }
        }

        #region Enumeration
        /// <summary>
        /// Enumerates a ToolBars collection by position through its integer indexer. Because it
        /// derives from MarshalByRefObject, a remoting client works with this enumerator by
        /// reference in the process that owns the collection instead of receiving a copy.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : ToolBar
            where TItemCollectionClass : ToolBars
        {
            #region private
            /// <summary>
            /// When true, MoveNext skips positions whose item is null. GetEnumerator always passes
            /// false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position handed to the collection's int indexer. The value -1 means
            /// before the first item, and MoveNext advances it before each read.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// Held so that Current and MoveNext can call back into the collection. Dispose sets it
            /// to null.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the object an infinite remoting lease, so lease expiry cannot
            /// remove it while a remote client is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return (null);
            }
            #endregion

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Reads the item from the collection on every access instead of caching it at
                    // MoveNext, so each use of Current is another indexer call and COM lookup.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Clears the position and the collection reference. After this, Current and MoveNext
            /// throw NullReferenceException because the collection is gone.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    // The non-generic Current turns IndexOutOfRangeException into
                    // InvalidOperationException, the exception IEnumerator specifies for a
                    // position outside the collection. Other exceptions from the indexer pass
                    // through unchanged.
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool ret = false;
                // Returns false at once for an empty collection. The position does not move, and
                // every later call also returns false while the collection stays empty.
                if (m_CollectionInstance.Count == 0)
                {
                    return ret;
                }

                // In null-skipping mode, the loop advances until it reads a non-null item or the
                // index leaves the range 0 to Count - 1. It succeeds only if the last item read is
                // non-null.
                if (this.m_bCheckForNullElement)
                {
                    TItemClass itemTmp = default(TItemClass);

                    do
                    {
                        m_Index++;
                        itemTmp = (TItemClass)m_CollectionInstance[m_Index];

                        if (itemTmp != default(TItemClass))
                        {
                            break;
                        }
                    }while(m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (itemTmp != default(TItemClass))
                    {
                        ret = true;
                    }
                }
                else
                {
                    // In plain mode with Count 3, successive calls move the index to 0, 1 and 2
                    // and return true, then to 3 and return false. Count is read again each time,
                    // so toolbars added or removed during a foreach change where it stops.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        ret = true;
                    }
                }

                return ret;
            }


            /// <summary>
            /// Restarting is not supported. To iterate again, get a new enumerator from
            /// GetEnumerator.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }

            /// <summary>
            /// The explicit interface members only forward to the public ones, so generic and
            /// non-generic callers get the same behaviour.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return Current;
                }
            }

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                this.Reset();
            }
        }
        #endregion Enumeration

        /// <summary>
        /// Each call creates a new enumerator positioned before the first item with null skipping
        /// turned off. A foreach over the toolbars therefore reads Count and calls this[int] for
        /// each position.
        /// </summary>
        public IEnumerator<Valnovex.RAD2D.ToolBar> GetEnumerator()
        {
            return new RemotableEnumerator<ToolBar, ToolBars>(this, false);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Disposal
        /// <summary>
        /// Internal, so only code in this assembly decides when the COM collection is released.
        /// Suppressing finalization afterwards stops the finalizer from running a second release.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);

            // Use SupressFinalize in case a subclass
            // of this type implements a finalizer.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The release below runs on both paths because the COM reference must be freed even from
        /// the finalizer. The disposing branch is the only place where managed cleanup would
        /// belong.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (m_bDisposed == false)
            {
                int count;
                if (bDisposing)
                {
                    // Do not dispose fields because these fields are owned by parent
                    // only dispose this object.
                }

                if (null != m_oComRadToolbars)
                {
                    // FinalReleaseComObject drops the reference count of the runtime callable
                    // wrapper to zero, which detaches every managed reference that shares it.
                    count = Marshal.FinalReleaseComObject(m_oComRadToolbars);
                    // Setting the field to null is what makes every later member fail through the
                    // stale-pointer check in ComRadObject.
                    m_oComRadToolbars = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion Disposible

    }

    namespace Stubs
    {
        /// <summary>
        /// Purely to fix build error.
        /// </summary>
        internal class ToolbarsStub
        {
        }
    }

}
