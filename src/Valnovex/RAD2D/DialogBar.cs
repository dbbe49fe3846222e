/*
 * Wraps one COM dialog bar so clients can read and set its caption, name, visibility, hide, resize
 * and stretch flags; read its position, size, docking, floating state and type; reach its control
 * collection and its parent collection; and delete it. Each member follows one sequence: optional
 * entry logging, then the COM call through ComRadObject inside a try, with any exception passed to
 * HandleRADError under a message naming the member, then optional exit logging, then the return of
 * a local that starts at a fixed default and is replaced only by a successful COM read.
 * ComRadObject is the single gate to COM, so once Dispose or Delete clears the reference, every
 * later member throws Rad2dStalePointerException. Related wrappers are fetched from the cache or
 * built anew on each read rather than kept in fields, and the cache item assigned through
 * CacheItem is released together with the COM reference.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Class DialogBar
    /// </summary>
    public class DialogBar : RADObject
    {
       /// <summary>
        /// COM Object Holder
        /// </summary>
        private Interop.RAD2D.DialogBar m_oComRadDialogBar = null;

        /// <summary>
        /// The cache item for object lifetime management.
        /// </summary>
        private Internal.CacheItem m_oCacheItem = null;

        /// <summary>
        /// Set once Dispose(bool) has run, so the cache item and the COM reference are released at
        /// most once across Delete, Dispose() and the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #region constructor/destructor
        /// <summary>
        /// Construct an instance of the DialogBar class.
        /// </summary>
        /// <param name="oComRadDialogBar">The COM object</param>
        /// <exception><cref>ArgumentNullException</cref>Is thrown when the caller passes in a null value.</exception>
        internal DialogBar(Interop.RAD2D.DialogBar oComRadDialogBar)
            : base()
        {
            // A null COM bar is rejected so every live wrapper starts with a usable reference.
            // Only Dispose or Delete clear it later.
            if (null == oComRadDialogBar)
                throw new System.ArgumentNullException("DialogBar");

            this.m_oComRadDialogBar = oComRadDialogBar;
        }

        /// <summary>
        /// Destructor for the DialogBar class - release all resources.
        /// </summary>
        ~DialogBar()
        {
            // Goes through Dispose(), which calls Dispose(true). If Delete or an earlier Dispose
            // already ran, the m_bDisposed guard makes the release step a no-op.
            Dispose();
        }
        #endregion constructor/destructor

        #region private_members

        /// <summary>
        /// Get the underlying COM layer object.
        /// </summary>
        private Interop.RAD2D.DialogBar ComRadObject
        {
            get
            {
                // The field is null only after Dispose or Delete. Throwing
                // Rad2dStalePointerException here gives callers a clear error instead of a
                // NullReferenceException inside each try block.
                if (null == this.m_oComRadDialogBar)
                {
                    throw new Exceptions.Rad2dStalePointerException("DialogBar is invalid/stale.");
                }

                return this.m_oComRadDialogBar;
            }
        }

        /// <summary>
        ///  Methos to aquire the ComObject from the .NET wrapper object
        /// </summary>
        /// <returns>RAD2D.DialogBar Com Object</returns>
        internal override System.Object ComfromNet()
        {
            // Shared wrapper code uses this to get back from the managed bar to its COM object.
            // Because it reads through ComRadObject, it throws for a disposed bar.
            return this.ComRadObject; 
        }
        #endregion private_methods

        #region internal_properties
        /// <summary>
        /// The cache item for object lifetime management.
        /// </summary>
        internal Valnovex.RAD2D.Internal.CacheItem CacheItem
        {
            // Assigned from outside this class. The wrapper itself only hands it back and disposes
            // it in Dispose(bool).
            get
            {
                return m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }
        #endregion internal_properties

        #region exposed_properties
    
        /// <summary>
        /// Retrives a WrapperApplication object that represents the Application object for this object.
        /// Indicates the application object of the Dialog Bar.
        /// </summary>
        /// <returns> WrapperApplication object</returns>
        public WrapperApplication Application
        {
            get
            {
                Object comApp;
                WrapperApplication oRetApp = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Application", this, 1);
                }

                try
                {
                    // The COM Application is returned untyped. The cache manager maps it to the
                    // managed wrapper, and a null mapping is raised as RAD2dNullReturned inside
                    // the try, so it reaches HandleRADError like a COM failure.
                    comApp  = this.ComRadObject.Application;
                    oRetApp = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comApp);

                    if (null == oRetApp)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Application value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oRetApp);
                    m_log.LogFunctionEnd("DialogBar.Application");
                }

                return oRetApp;
            }

            internal set
            {
                // Read Only Property
                throw new System.NotImplementedException();
                
            }
        }

        /// <summary>
        /// Gets/Sets the String value that appears in the title bar of the Dialog Bar when its docking state is not locked.
        /// You can only set the "Caption" property if the Dialog Bar is a new one not yet added to the Active Dialog Bar.
        /// </summary>
        /// <returns> type :string</returns>
        public string Caption
        {
            get
            {
                string sRetVal = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Caption", this, 1);
                }

                try
                {
                    // Read straight from COM each time with no local copy, so a caption changed
                    // inside the application shows up on the next read.
                    sRetVal = this.ComRadObject.Caption;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Caption value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", sRetVal);
                    m_log.LogFunctionEnd("DialogBar.Caption");
                }

                return sRetVal;
            }
            set
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Caption", this, 1);
                    // This setter logs under the parameter name Caption rather than a type name
                    // such as System.String, which the other setters use.
                    m_log.LogParameter("In", "Caption", value.ToString());
                }

                try
                {
                    // Whether the caption can still change is left to the COM object. Any
                    // exception it raises is passed to HandleRADError with the setter's message.
                    this.ComRadObject.Caption = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting DialogBar.Caption value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DialogBar.Caption");
                }
            }
        }

        /// <summary>
        /// Retrives a DialogbarControls object that represents the collection of Dialog Bar Controls for this object.
        /// </summary>
        public DialogbarControls Controls
        {
            get
            {
                DialogbarControls oDialogbarControls = null;
                Interop.RAD2D.DialogbarControls oComRadDialogbarControls = null;


                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Controls", this, 1);
                }

                try
                {
                    oComRadDialogbarControls = this.ComRadObject.Controls;
                    // Each read wraps the COM control collection in a new DialogbarControls rather
                    // than a cached one. Every caller therefore gets its own wrapper, which
                    // releases its COM reference when it is disposed or finalized.
                    oDialogbarControls = new DialogbarControls(oComRadDialogbarControls);

                    if (null == oDialogbarControls )
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid DialogbarControls object.",m_log);
                    }

                } 
                catch (Exception e) 
                {
                    HandleRADError(e, "Error in getting DialogBar.Controls value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<DialogbarControl>("Return", oDialogbarControls);
                    m_log.LogFunctionEnd("DialogBar.Controls");
                }

                return oDialogbarControls;
            }
            set
            {
                //Read Only Property
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Retrives the object that represents the parent of the DialogBar class.
        /// </summary>
        /// <returns> Parent object of type Object</returns>
        public override RADObject Parent
        {
            get
            {
                DialogBars oDialogBars = null;
                Interop.RAD2D.DialogBars oComRadDialogBars = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Parent", this, 1);
                }

                try
                {
                    // The untyped COM Parent is cast to the interop DialogBars type. A different
                    // COM type throws InvalidCastException, which the catch hands to
                    // HandleRADError, and a null parent passes the cast and is raised as
                    // RAD2dNullReturned just below.
                    oComRadDialogBars  = (Interop.RAD2D.DialogBars)this.ComRadObject.Parent;
                    if (null == oComRadDialogBars)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid DialogBars object.", m_log);
                    }

                    // A new DialogBars wrapper is built on every read instead of being fetched
                    // from the wrapper cache.
                    oDialogBars = new DialogBars(oComRadDialogBars);

                    if (oDialogBars == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid DialogBars object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Parent value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<DialogBar>("Return", oDialogBars);
                    m_log.LogFunctionEnd("DialogBar.Parent");
                }

                return oDialogBars;
            }
        }

        /// <summary>
        /// Gets/Sets the Boolean value that the indicates whether the Dialog Bar is resizable or not.
        /// true - indicates the Dialog Bar is resizable, false - indicates it is not resizable.
        /// </summary>
        /// <returns> Boolean value of resizablility.</returns>
        public bool Resizeable
        {
            get
            {
                 bool bRetVal = false;

                if (m_bIsLogging == true)
                {
                     m_log.LogFunctionStart("DialogBar.Resizeable", this, 1);
                }

                try
                {
                     // Read live from COM on every access. A failed read leaves the starting value
                     // false in place.
                     bRetVal = this.ComRadObject.Resizeable;
                }
                catch (Exception e)
                {
                     HandleRADError(e, "Error in getting DialogBar.Resizeable value.");
                }

                if (m_bIsLogging == true)
                {
                    // bool.ToString gives "True" or "False", so the log records, for example, type
                    // System.Boolean with value True.
                    m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.Resizeable");
                }

                return bRetVal;
            }
            set
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Resizeable", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The value goes straight to COM with no local copy kept, so the next get
                    // reports whatever COM stored.
                    this.ComRadObject.Resizeable = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting DialogBar.Resizeable value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DialogBar.Resizeable");
                }
            }
        }

        /// <summary>
        /// Gets/Sets the Boolean value that the represents the horizontal resizing constraint.
        /// </summary>
        /// <returns> Boolean value of horizontal resizing constraint.</returns>
        public bool StretchToFitHorizontal
        {
            get
            {
                bool bRetVal = false;

                if (m_bIsLogging == true)
               {
                     m_log.LogFunctionStart("DialogBar.StretchToFitHorizontal", this, 1);
               }

               try
               {
                    // Reads only the horizontal constraint. This wrapper does not link it to
                    // Resizeable or to the vertical flag, and any coupling is left to COM.
                    bRetVal = this.ComRadObject.StretchToFitHorizontal;
               }
               catch (Exception e)
               {
                     HandleRADError(e, "Error in getting DialogBar.StretchToFitHorizontal value.");
               }

               if (m_bIsLogging == true)
               {
                    m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.StretchToFitHorizontal");
               }

               return bRetVal;

            }
            set
            {
                if (m_bIsLogging == true)
                {
                     m_log.LogFunctionStart("DialogBar.StretchToFitHorizontal", this, 1);
                     m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // The setter logs its start and end but no return value, since nothing is
                    // returned.
                    this.ComRadObject.StretchToFitHorizontal = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting DialogBar.StretchToFitHorizontal value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DialogBar.StretchToFitHorizontal");
                }
            }

        }

        /// <summary>
        /// Gets/Sets the Boolean value that the represents the vertical resizing constraint.
        /// </summary>
        /// <returns> Boolean value of vertical resizing constraint.</returns>
        public bool StretchToFitVertical
        {
            get
            {
                bool bRetVal = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.StretchToFitVertical", this, 1);
                }

                try
                {
                    bRetVal = this.ComRadObject.StretchToFitVertical;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.StretchToFitVertical value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.StretchToFitVertical");
                }

                return bRetVal ;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.StretchToFitVertical", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Sets only the vertical constraint and leaves the horizontal one untouched.
                    this.ComRadObject.StretchToFitVertical = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting DialogBar.StretchToFitVertical value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DialogBar.StretchToFitVertical");
                }
            }
        }

        /// <summary>
        /// Type Enum - RAD2D.ObjectType.
        /// Returns the type of the Dialog Bar.
        /// </summary>
        /// <returns> Value of type RAD2D.ObjectType</returns>
        public override ObjectType Type
        {
            get
            {
                // igSymbol2d is only a starting value. It is replaced by whatever type COM
                // reports, and the COM enum is assigned directly to the public ObjectType.
                ObjectType RetVal = ObjectType.igSymbol2d;
                Interop.RAD2D.ObjectType oComReturnVal;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Type", this, 1);
                }
                try
                {
                    oComReturnVal = this.ComRadObject.Type;
                    RetVal = (ObjectType)oComReturnVal;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Type value.");
                }

                if (m_bIsLogging == true)
                {
                    // Logs the enum's full type name with GetType().ToString() and its member name
                    // with ToString(), for example igSymbol2d when the COM read did not replace
                    // the default.
                    m_log.LogParameter("Return", RetVal.GetType().ToString(), RetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.Type");
                }

                return RetVal;
            }
        }

        /// <summary>
        /// Gets/Sets the Boolean value that determines the visibility of the Dialog Bar.
        /// Boolean value is true - it is displayed, false - it is not displayed.
        /// </summary>
        /// <returns> Boolean value of configured visibility.</returns>
        public bool Visible
        {
                get
            {
                        bool bRetVal = false;

                        if (m_bIsLogging == true)
                        {
                            m_log.LogFunctionStart("DialogBar.Visible", this, 1);
                        }

                        try
                        {
                            // This getter reads only the COM Visible property and does not consult
                            // Hide, which is a separate COM property.
                            bRetVal = this.ComRadObject.Visible;
                        }
                        catch (Exception e)
                        {
                                HandleRADError(e, "Error in getting DialogBar.Visible value.");
                        }

                        if (m_bIsLogging == true)
                        {
                                m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                                m_log.LogFunctionEnd("DialogBar.Visible");
                        }

                        return bRetVal;
                }
                set
                {
                        if (m_bIsLogging == true)
                        {
                                m_log.LogFunctionStart("DialogBar.Visible", this, 1);
                                m_log.LogParameter("In", "System.Boolean", value.ToString());
                        }

                        try
                        {
                                // Passed to COM as is. This wrapper does not change Hide to match.
                                this.ComRadObject.Visible = value;
                        }
                        catch (Exception e)
                        {
                                HandleRADError(e, "Error in setting DialogBar.Visible value.");
                        }
                        
                        if (m_bIsLogging == true)
                        {
                                m_log.LogFunctionEnd("DialogBar.Visible");
                        }
                }
        }

        /// <summary>
        /// Retrives the object that represents the width  of the Dialog Bar.
        /// </summary>
        /// <returns> Width as Integer</returns>
        public int Width
        {
             get
             {
                int iRetVal = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Width", this, 1);
                }

                try
                {
                    // Returned exactly as COM reports it, with no conversion or caching.
                    iRetVal= this.ComRadObject.Width;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Width value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.Width");
                }

                return iRetVal;
            }
            set
            {
                // Any assignment throws NotImplementedException outside any try, so it is neither
                // logged nor passed through HandleRADError. Width can only be read through this
                // wrapper.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Retrives the X- screen coordinate of the upper left corner of the Dialog Bar, measured in screen pixels.
        /// </summary>
        /// <returns> X coordinate as Integer</returns>
        public int x
        {
             get
            {
                int iRetVal = 0;
                if (m_bIsLogging == true)
                {
                     m_log.LogFunctionStart("DialogBar.X", this,1);
                }

                try
                {
                     // Returned as COM reports it, with no offset or conversion applied here.
                     iRetVal = this.ComRadObject.x;
                }
                catch (Exception e)
                {
                     HandleRADError(e, "Error in getting DialogBar.x value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.X");
                }

                return iRetVal;
            }
            set
            {
                // Assigning x throws NotImplementedException at once, so the position can only be
                // read through this wrapper.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Retrives the Y- screen coordinate of the upper left corner of the Dialog Bar, measured in screen pixels.
        /// </summary>
        /// <returns> Y coordinate as Integer</returns>
        public int y
        {
                get
                {
                        int iRetVal = 0;

                        if (m_bIsLogging == true)
                        {
                                m_log.LogFunctionStart("DialogBar.Y", this, 1);
                        }
                        try
                        {
                             iRetVal = this.ComRadObject.y;
                        }
                        catch (Exception e)
                        {
                                HandleRADError(e, "Error in getting DialogBar.Y value.");
                        }

                        if (m_bIsLogging == true)
                        {
                                m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                                m_log.LogFunctionEnd("DialogBar.Y");
                        }

                        return iRetVal;
                }
                set
                {
                        // Assigning y throws NotImplementedException at once, with no logging.
                        throw new NotImplementedException();
                    
                }
        }

         /// <summary>
        /// Gets/Sets the value that represents the docked location of the Dialog Bar.
        /// Property is Read-Only
        /// </summary>
        /// <returns> Value that represents the docked location</returns>
        public DockingLocationConstants DockedLocation
        {
             get
            {
                // igDockOnBottom is only a starting value. Callers get it unless the COM read
                // assigns another location.
                DockingLocationConstants RetVal = DockingLocationConstants.igDockOnBottom;

                if (m_bIsLogging == true)
                {
                     m_log.LogFunctionStart("DialogBar.DockedLocation", this, 1);
                }

                try
                {
                     RetVal = (Valnovex.RAD2D.DockingLocationConstants)this.ComRadObject.DockedLocation;
                }
                catch (Exception e)
                {
                     HandleRADError(e, "Error in getting DialogBar.DockedLocation value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", RetVal.GetType().ToString(), RetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.DockedLocation");
                }

                return RetVal;
            }
            set
            {
                // Read-only property
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets/Sets the value that represents the height of the Dialog Bar.
        /// Property is Read-Only
        /// </summary>
        /// <returns> value indicating for various dock location indicated in DockingLocationConstants.
        /// Returns 0, if not docked.</returns>
        public int Height
        {
            get
            {
                int RetVal = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Height", this, 1);
                }

                try
                {
                    // The value comes straight from COM, and this wrapper runs no docking test of
                    // its own before returning it.
                    RetVal = this.ComRadObject.Height;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Height value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", RetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.Height");
                }

                return RetVal;
            }
            set
            {
                // Read-only property
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets/Sets the Boolean value that determines the visibility of the Dialog Bar.
        /// Boolean value is true - invisible, false - visible
        /// If the Hide property is true, the DialogBar is invisible and visible (during capture input) buttons
        /// are replaced with invisible (during capture input) buttons"
        /// </summary>
        /// <returns> Boolean value of visibility (invisible) .</returns>
        public bool Hide
        {
            get
            {
                bool bRetVal = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Hide", this, 1);
                }

                try
                {
                    // Read from its own COM property, independent of Visible in this wrapper.
                    bRetVal = this.ComRadObject.Hide;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DialogBar.Hide value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                    m_log.LogFunctionEnd("DialogBar.Hide");
                }

                return bRetVal;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DialogBar.Hide", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    // Only the COM Hide property is written. Visible is not changed here.
                    this.ComRadObject.Hide = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in setting DialogBar.Hide value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DialogBar.Hide");
                }
            }
        }

        /// <summary>
        /// Indicates whether the Dialog Bar is floating.
        /// </summary>
        /// <returns> Boolean value determing the state of the Dialog Bar.</returns>
        public bool IsFloating
        {
                get
            {
                        bool bRetVal = false;

                        if (m_bIsLogging == true)
                        {
                            m_log.LogFunctionStart("DialogBar.IsFloating", this, 1);
                        }

                        try
                        {
                            // Read live from COM, so the value changes as the user docks or
                            // undocks the bar between reads.
                            bRetVal = this.ComRadObject.IsFloating;
                        }
                        catch (Exception e)
                        {
                            HandleRADError(e, "Error in getting DialogBar.IsFloating value.");
                        }

                        if (m_bIsLogging == true)
                        {
                            m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                            m_log.LogFunctionEnd("DialogBar.IsFloating");
                        }

                        return bRetVal;
                }
                set
                {
                        // Assigning throws NotImplementedException, so the floating state can only
                        // be read here.
                        throw new NotImplementedException();
                }
        }

        /// <summary>
        /// Gets/Sets the name that is used to display the Dialog Bar in the Options dialog box.
        /// </summary>
        /// <returns> Name  as string</returns>
        public string Name
        {
             get
             {
             string sRetVal = null;

             if (m_bIsLogging == true)
             {
                 m_log.LogFunctionStart("DialogBar.Name", this, 1);
             }

             try
             {
                 // Read from COM on every call, like every other property of this wrapper.
                 sRetVal= this.ComRadObject.Name;
             }
             catch (Exception e)
             {
                 HandleRADError(e, "Error in getting DialogBar.Name value.");
             }

             if (m_bIsLogging == true)
             {
                 m_log.LogParameter("Return", "System.String", sRetVal.ToString());
                 m_log.LogFunctionEnd("DialogBar.Name");
             }

             return sRetVal;
            }
             set
             {

                 if (m_bIsLogging == true)
             {
                 m_log.LogFunctionStart("DialogBar.Name", this, 1);
                 m_log.LogParameter("In", "System.String", value.ToString());
             }

             try
             {
                 // Passed to COM unchanged. The wrapper does not validate or trim the text.
                 this.ComRadObject.Name = value;
             }
             catch (Exception e)
             {
                 HandleRADError(e, "Error in setting DialogBar.Name value.");
             }

             if (m_bIsLogging == true)
             {
                 m_log.LogFunctionEnd("DialogBar.Name");
             }
            }
        }

        #endregion exposed_properties

        #region public_methods

        /// <summary>
        /// Deletes a Dialog Bar from the Active Dialog Bar.
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DialogBar.Delete", this, 0);
            }

            try
            {
                // The COM bar is deleted first and the wrapper is disposed only afterwards. If the
                // COM Delete throws, Dispose is skipped and the wrapper keeps its reference.
                this.ComRadObject.Delete();
                // Dispose(true) releases the cache item and the COM reference, after which every
                // member of this wrapper throws Rad2dStalePointerException. Finalization is not
                // suppressed here, but the later finalizer finds m_bDisposed set and releases
                // nothing again.
                Dispose(true);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DialogBar.Delete.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("DialogBar.Delete");
            }
        }

        #endregion public_methods

        #region Dispose methods

        /// <summary>
        /// Wrapper code calls this for early release. SuppressFinalize after Dispose(true) stops
        /// the finalizer from running for this object.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method Implementation ,  pass dispose flag to free un-managed and managed resources 
        /// </summary>
        /// <param name="bDisposing"></param>
        protected void Dispose(bool bDisposing)
        {
            // Everything below runs once. Later calls from Delete, Dispose() or the finalizer skip
            // it.
            if (false == m_bDisposed)
            {
                if(true == bDisposing)
                {
                    // Managed resources(if any) should be disposed first.
                }

                if (null != m_oCacheItem)
                {
                    // The cache item is disposed, passing false, before the COM reference is
                    // released, and the field is cleared so no later path touches it.
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (null != m_oComRadDialogBar)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step rather than decrementing it once.
                    int iRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDialogBar);
                    // With the field null, ComRadObject raises the stale-pointer exception on any
                    // later access.
                    m_oComRadDialogBar = null;
                }

                // Marked even if both references were already null, which makes every later
                // dispose path a no-op.
                m_bDisposed = true;
            }
        }

        #endregion Dispose methods
    
    }
}
