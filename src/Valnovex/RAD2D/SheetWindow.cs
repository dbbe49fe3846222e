/*
 * Wraps one COM sheet window of the drawing application so that .NET callers can drive it through
 * ordinary properties and methods. Every public member follows the same path. If the inherited
 * logging flag is on, it logs entry and inputs. It then reaches the COM object through
 * ComRadObject, which throws a stale-pointer exception once the reference is gone. Any exception
 * goes to HandleRADError, after which the member logs its outputs and returns whatever local value
 * it holds. Related objects come back either as wrappers looked up in the shared
 * WrapperCacheManager or as child wrappers that are built once, kept in fields and disposed with
 * this object. Dispose releases the children, the cache item and then the COM reference, after
 * which every member fails through ComRadObject.
 */
namespace Valnovex.RAD2D
{
    #region Namespace Declarations
    using System;
    using System.Collections.ObjectModel;
    #endregion

    /// <summary>
    /// This is the .Net Wrapper class for COM SheetWindow object in RAD.
    /// </summary>
    public class SheetWindow : RADObject
    {
        #region Private Member Data
        /// <summary>
        /// Contains RAD COM SheetWindow object reference.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.SheetWindow m_oComRadSheetWindow = null;

        /// <summary>
        /// ViewEvents object reference.
        /// </summary>
        private ViewEvents m_oViewEvents = null;

        /// <summary>
        /// Cache Item to hold cache details for thi wrapper keyed object.
        /// </summary>
        private Valnovex.RAD2D.Internal.CacheItem m_oCacheItem = null;

        /// <summary>
        /// To clarify whether COM object is disposed or not.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Contains reference to the SelectedSheets class.
        /// </summary>
        private SelectedSheets m_oSelectedSheets = null;

        /// <summary>
        /// Contains reference to the DialogBars class.
        /// </summary>
        private DialogBars m_oDialogBars = null;

        #endregion
        #region Constructors
        /// <summary>
        /// Constructor of SheetWindow class.
        /// </summary>
        /// <param name="objComRadSheetWindow">COM SheetWindow object</param>
        internal SheetWindow(
            Valnovex.RAD2D.Interop.RAD2D.SheetWindow objComRadSheetWindow)
        {
            // Stores the COM reference without checking it. A null argument is not rejected here;
            // it shows up later, when ComRadObject throws the stale-pointer exception on first
            // use. Because the constructor is internal, only code in this assembly creates these
            // wrappers, and it is expected to register them with the cache through the CacheItem
            // property.
            m_oComRadSheetWindow = objComRadSheetWindow;
        }

        /// <summary>
        /// Destructor for the SheetWindow class.
        /// </summary>
        ~SheetWindow()
        {
            // Runs on the finalizer thread only when Dispose was never called, because Dispose
            // suppresses finalization. Passing false skips the child wrappers (view events,
            // selected sheets, dialog bars), since other managed objects must not be used during
            // finalization. It still disposes the cache item and releases the COM reference.
            Dispose(false);
        }
        #endregion

        #region Internal Methods and Properties
        /// <summary>
        /// This property gets the RAD COM SheetWindow object.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.SheetWindow ComRadObject
        {
            get
            {
                // The field is null in two cases: the wrapper was built with null, or Dispose has
                // already released the COM object. Both cases are reported as
                // Rad2dStalePointerException rather than as a NullReferenceException from inside a
                // COM call. Every public member reaches COM through this getter inside its try
                // block, so the exception is routed to HandleRADError like any other failure.
                if (m_oComRadSheetWindow == null)
                {
                    throw new Exceptions.Rad2dStalePointerException(
                        "The underlying COM SheetWindow object is invalid/stale.");
                }

                return m_oComRadSheetWindow;
            }
        }

        /// <summary>
        /// Gets Corresponding COM Object for this object.
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Hands the raw COM window to base-class code that needs to pass it on to other COM
            // calls. It reads through ComRadObject rather than the field, so asking a disposed
            // wrapper for its COM object fails with the stale-pointer exception instead of
            // returning null.
            return ComRadObject;
        }

        /// <summary>
        /// Cache Item for this wrapper class object.
        /// </summary>
        internal Valnovex.RAD2D.Internal.CacheItem CacheItem
        {
            // Holds whatever cache entry the wrapper cache assigns to this object. Once assigned,
            // the item is owned by this wrapper: Dispose calls its Dispose(false) and clears the
            // field on both the explicit and the finalizer path. Assigning a new item replaces the
            // old one without disposing it.
            get
            {
                return m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }
        #endregion

        #region Public Properties and Methods
        /// <summary>
        /// Makes the window active.
        /// </summary>
        public void Activate()
        {
            // m_bIsLogging and m_log are inherited from RADObject. The flag is read once before
            // the call and again after it, so turning logging on or off in between produces a
            // start record without an end, or an end without a start.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Activate", this, 0);

            }

            // The COM call sits inside the try so that any failure is handed to HandleRADError
            // with a message naming this member. This includes a COM exception and the
            // stale-pointer exception from ComRadObject. If the handler returns instead of
            // throwing, execution falls through to the end-of-call log and the method returns
            // normally.
            try
            {
                ComRadObject.Activate();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in  SheetWindow.Activate .");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Activate");
            }
        }



        /// <summary>
        /// Makes the next sheet window active.
        /// </summary>
        public void ActivateNext()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ActivateNext", this, 0);

            }

            try
            {
                // The application decides which window counts as next. This wrapper does not
                // follow the change: its COM reference still points at the window it was built
                // for, so Activate on this object afterwards brings that original window back.
                ComRadObject.ActivateNext();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in  SheetWindow.ActivateNext.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.ActivateNext");
            }
        }



        /// <summary>
        /// Makes the previous sheet window active.
        /// </summary>
        public void ActivatePrevious()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ActivatePrevious", this, 0);

            }

            try
            {
                // The application decides which window counts as previous. Like ActivateNext, this
                // changes only which window is active; it does not retarget this wrapper or touch
                // any cached child wrappers.
                ComRadObject.ActivatePrevious();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in  SheetWindow.ActivatePrevious.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.ActivatePrevious");
            }
        }



        /// <summary>
        /// Gets or sets the ActiveSection.
        /// </summary>
        public Section ActiveSection
        {
            set
            {
                // The setter receives a managed Section wrapper and must unwrap it, because the
                // COM property accepts only the interop Section type. The local is named like the
                // property, but it is a separate variable and shadows nothing at the class level.
                Section wrapActiveSection = value;


                Valnovex.RAD2D.Interop.RAD2D.Section ActiveSection = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ActiveSection", this, 1);

                    m_log.LogParameter(
                        "In",
                        value.ToString());
                }
                try
                {
                    // Unwrapping happens inside the try, so a failure in GetComSection is reported
                    // through the same handler and message as a failure of the assignment. Unlike
                    // the ActiveSheet setter, the unwrapped value is assigned even when it is
                    // null, which leaves the COM object to decide what a null section means.
                    ActiveSection = wrapActiveSection.GetComSection();
                    ComRadObject.ActiveSection = ActiveSection;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.ActiveSection value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.ActiveSection");
                }
            }
            get
            {
                // Both locals start as null, so if the handler returns after a failure, the getter
                // returns null.
                Valnovex.RAD2D.Interop.RAD2D.Section ComSection = null;
                Section objWrappedSection = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ActiveSection", this, 1);
                }

                try
                {
                    // Reads the COM section and, only when one exists, asks WrapperCacheManager
                    // for the wrapper registered for that COM object under igSection. Callers
                    // therefore always receive the managed Section type and never the interop
                    // object.
                    ComSection = ComRadObject.ActiveSection;
                    if (ComSection != null)
                    {
                        objWrappedSection = (Section)ApplicationStarter.WrapperCacheManager.GetWrappedObject(ComSection,
                                Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSection);
                    }

                    // This check covers two separate outcomes: COM reported no active section, or
                    // the cache lookup produced nothing. The RAD2dNullReturned exception is thrown
                    // inside the try, so it reaches HandleRADError through the catch below instead
                    // of escaping to the caller directly.
                    if (objWrappedSection == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid Section object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.ActiveSection value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objWrappedSection);
                    m_log.LogFunctionEnd(
                        "SheetWindow.ActiveSection");
                }
                return objWrappedSection;
            }
        }



        /// <summary>
        /// Gets or sets the ActiveSheet.
        /// </summary>
        public Sheet ActiveSheet
        {
            set
            {
                // The wrapper value is copied into a local named Sheet. Inside this block that
                // name refers to the variable rather than the Sheet type.
                Sheet Sheet = value;
                Valnovex.RAD2D.Interop.RAD2D.Sheet DimSheet = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ActiveSheet",
                        this,
                        1);

                    m_log.LogParameter(
                        "In",
                        value.ToString());
                }

                try
                {
                    // A null COM sheet skips the assignment. The active sheet then stays as it
                    // was, and no error is raised or logged, which differs from the ActiveSection
                    // setter.
                    DimSheet = Sheet.GetComSheet();
                    if (DimSheet != null)
                    {
                        ComRadObject.ActiveSheet = DimSheet;
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.ActiveSheet value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.ActiveSheet");
                }
            }
            get
            {
                // objWrappedSheet stays null unless both the COM read and the cache lookup
                // succeed, and that null is what is returned if the handler lets execution
                // continue.
                Sheet objWrappedSheet = null;
                Valnovex.RAD2D.Interop.RAD2D.Sheet Sheet = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ActiveSheet", this, 1);
                }

                try
                {
                    // Reads the active sheet from COM and, only when one exists, looks up its
                    // managed wrapper in WrapperCacheManager under igSheet. This is the same
                    // lookup that SelectedSheets uses for each selected sheet.
                    Sheet = ComRadObject.ActiveSheet;
                    if (Sheet != null)
                    {
                        objWrappedSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Sheet,
                                Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheet);
                    }

                    // This check covers both an empty COM result and a failed lookup. The
                    // exception is raised inside the try, so it goes to HandleRADError like a COM
                    // failure.
                    if (objWrappedSheet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid Sheet object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.ActiveSheet value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objWrappedSheet);
                    m_log.LogFunctionEnd(
                        "SheetWindow.ActiveSheet");
                }
                return objWrappedSheet;
            }
        }



        /// <summary>
        /// Gets the Application.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                // The COM Application member is typed as object, so the value is kept in an object
                // local until the cache lookup and cast.
                WrapperApplication objWrappedApplication = null;
                Object radApplication = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Application", this, 1);
                }
                try
                {
                    radApplication = ComRadObject.Application;

                    // Unlike the Section and Sheet lookups, this call passes no object type. The
                    // result is cast to WrapperApplication, so an entry of another type raises
                    // InvalidCastException, which the catch below handles like any other failure.
                    objWrappedApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(radApplication);

                    if (objWrappedApplication == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid WrapperApplication object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Application value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objWrappedApplication);
                    m_log.LogFunctionEnd(
                        "SheetWindow.Application");
                }
                return objWrappedApplication;
            }
        }

        /// <summary>
        /// Gets Backdrop.
        /// </summary>
        public Backdrop Backdrop
        {
            get
            {
                Backdrop objBackdrop = null;
                Valnovex.RAD2D.Interop.RAD2D.Backdrop comBackdrop = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Backdrop", this, 1);
                }
                try
                {
                    // Reads the COM backdrop on every access.
                    comBackdrop = ComRadObject.Backdrop;

                    // Builds a fresh Backdrop wrapper on every read rather than using the cache or
                    // a field. Two reads therefore give two distinct .NET objects around the
                    // backdrop, and none of them is stored in this class or disposed by its
                    // Dispose method.
                    objBackdrop = new Backdrop(comBackdrop);

                    if (objBackdrop == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid Backdrop object.",
                            m_log);
                    }

                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Backdrop value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objBackdrop);
                    m_log.LogFunctionEnd(
                        "SheetWindow.Backdrop");
                }
                return objBackdrop;
            }
        }

        /// <summary>
        /// Gets or sets the Caption.
        /// </summary>
        public string Caption
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Caption", this, 1);

                    m_log.LogParameter(
                        "In",
                        value.ToString());
                }

                try
                {
                    // The string goes unchanged to the COM property. Any limits on length or
                    // content are enforced by the application and reported through HandleRADError
                    // if it rejects the value.
                    ComRadObject.Caption = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Caption value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.Caption");
                }
            }
            get
            {
                // Starts as null, and stays null when the COM read fails and the handler returns.
                string strReturn = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Caption", this, 1);
                }

                try
                {

                    // Reads the title text straight from COM each time; nothing is cached, so a
                    // caption changed by the application is seen at once.
                    strReturn = ComRadObject.Caption;

                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Caption value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.String",
                        strReturn ?? string.Empty);
                    m_log.LogFunctionEnd(
                        "SheetWindow.Caption");
                }
                return strReturn;
            }
        }


        /// <summary>
        /// Closes the current sheet window.
        /// </summary>
        /// <param name="saveDocumentFlag">Save Document Flag</param>
        /// <param name="fileName">File Name</param>
        /// <param name="unused">Unused</param>
        public void Close(
            bool saveDocumentFlag,
            string fileName,
            Object unused)
        {
            // All three inputs are logged before the call. The third is logged only when it is not
            // null, but it is forwarded to COM unchanged either way.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Close", this, 3);

                m_log.LogParameter(
                    "In",
                    "System.Boolean",
                    saveDocumentFlag.ToString());

                m_log.LogParameter(
                    "In",
                    "System.String",
                    fileName ?? string.Empty);

                if (unused != null)
                {
                    m_log.LogParameter(
                        "In",
                        "object",
                        unused.ToString());
                }



            }
            try
            {
                // Closing does not clear or release m_oComRadSheetWindow, and it does not dispose
                // the cached children; only Dispose does that. Later calls on this wrapper still
                // go to the same COM object.
                ComRadObject.Close(saveDocumentFlag,
              fileName, unused);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.Close.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Close");
            }
        }



        /// <summary>
        /// Gets or sets the ColorAbsolute.
        /// </summary>
        public bool ColorAbsolute
        {
            set
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ColorAbsolute", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // The flag is forwarded unchanged. The wrapper keeps no copy, so the getter
                    // always reads the current value back from COM.
                    ComRadObject.ColorAbsolute = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.ColorAbsolute value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.ColorAbsolute");
                }
            }
            get
            {
                // Defaults to false, so a failed read whose error is handled reports false rather
                // than the window's real setting.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.ColorAbsolute", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.ColorAbsolute;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.ColorAbsolute value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.ColorAbsolute");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Selects the Sheet for the current window and change the display.
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="bReplace">Replace</param>
        public void SelectSheet(
            Sheet sheet,
            bool bReplace = true)
        {
            // objCircle holds the unwrapped COM sheet only while the call is made. The name does
            // not reflect its contents.
            Valnovex.RAD2D.Interop.RAD2D.Sheet objCircle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.SelectSheet", this, 2);

                m_log.LogParameter(
                    "In",
                    sheet.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Boolean",
                    bReplace.ToString());
            }
            try
            {
                // The sheet is unwrapped inside the try, so a failure in GetComSheet goes to the
                // handler. bReplace defaults to true when the caller omits it and is passed
                // straight through, leaving COM to decide whether the sheet replaces or joins the
                // current selection.
                objCircle = sheet.GetComSheet();
                ComRadObject.SelectSheet(objCircle, bReplace);
                // Clearing the local only drops this method's managed reference. No COM release
                // call is made, so the COM sheet stays reachable through the Sheet wrapper that
                // was passed in.
                objCircle = null;
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in  SheetWindow.SelectSheet .");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.SelectSheet");
            }

        }

        /// <summary>
        /// Deselects the Sheet for the current window and change the display.
        /// </summary>
        /// <param name="sheet">Sheet</param>
        public void DeselectSheet(
            Sheet sheet)
        {
            Valnovex.RAD2D.Interop.RAD2D.Sheet objCircle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.DeselectSheet", this, 1);

                m_log.LogParameter(
                    "In",
                    sheet.ToString());
            }
            try
            {
                // Unwraps the sheet and forwards it, inside the same try as the COM call, so
                // errors from either step reach the handler together. Any selection list already
                // taken from SelectedSheetsEx is not refreshed here; the cached SelectedSheets
                // wrapper keeps its COM collection.
                objCircle = sheet.GetComSheet();
                ComRadObject.DeselectSheet(objCircle);
                objCircle = null;
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in  SheetWindow.DeselectSheet .");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.DeselectSheet");
            }

        }

        /// <summary>
        /// Converts from device coordinates to model coordinates.
        /// </summary>
        /// <param name="deviceX">Input in placed to give device X value.</param>
        /// <param name="deviceY">Input in placed to give device Y value.</param>
        /// <param name="modelX">Output placed for model X value</param>
        /// <param name="modelY">Output placed for model Y value</param>
        public void DeviceToModel(
            int deviceX,
            int deviceY,
            out double modelX,
            out double modelY)
        {
            // Out parameters must be assigned on every path, including the one where the COM call
            // throws and the handler returns. They therefore start at zero, and in that case the
            // caller sees 0, 0.
            modelX = 0;
            modelY = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.DeviceToModel", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    deviceX.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    deviceY.ToString());

            }
            try
            {
                // The interop call writes the model coordinates directly into the out parameters.
                // The wrapper applies no scaling, rounding or validation of its own, so integer
                // device input becomes whatever double model values COM produces.
                ComRadObject.DeviceToModel(deviceX, deviceY, out modelX, out modelY);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.DeviceToModel.");
            }

            // Outputs are logged after the try, so a failed conversion is logged with the zero
            // defaults rather than being left out of the log.
            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    modelX.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    modelY.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.DeviceToModel");
            }
        }


        /// <summary>
        /// Gets or sets the DisplayAsPrinted value.
        /// </summary>
        public bool DisplayAsPrinted
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayAsPrinted", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged; the wrapper keeps no copy and redraws nothing itself,
                    // so any repaint is left to COM or an explicit Repaint call.
                    ComRadObject.DisplayAsPrinted = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.DisplayAsPrinted value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayAsPrinted");
                }
            }
            get
            {
                // Defaults to false, which is what a handled failure returns.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayAsPrinted", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.DisplayAsPrinted;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DisplayAsPrinted value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayAsPrinted");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the DisplayHScroll value.
        /// </summary>
        public bool DisplayHScroll
        {
            set
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayHScroll", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged. This and DisplayVScroll are independent flags, each
                    // sent on its own COM property.
                    ComRadObject.DisplayHScroll = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.DisplayHScroll value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayHScroll");
                }
            }
            get
            {
                // false is returned if the read fails and the handler returns.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayHScroll", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.DisplayHScroll;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DisplayHScroll value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayHScroll");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the DisplaySectionTabs value.
        /// </summary>
        public bool DisplaySectionTabs
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplaySectionTabs", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }

                try
                {
                    // Forwarded unchanged. DisplaySectionTabs and DisplaySheetTabs are separate
                    // COM flags, and SectionTabRatio and SheetTabRatio are set separately from
                    // them.
                    ComRadObject.DisplaySectionTabs =
                        value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.DisplaySectionTabs value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplaySectionTabs");
                }
            }
            get
            {
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplaySectionTabs", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.DisplaySectionTabs;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DisplaySectionTabs value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplaySectionTabs");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the DisplaySheetTabs value.
        /// </summary>
        public bool DisplaySheetTabs
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplaySheetTabs", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged; the wrapper does not tie this flag to SheetTabRatio in
                    // any way.
                    ComRadObject.DisplaySheetTabs =
                        value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.DisplaySheetTabs value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd("SheetWindow.DisplaySheetTabs");
                }
            }
            get
            {
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplaySheetTabs", this, 1);
                }

                try
                {

                    // Read fresh from COM each time.
                    objReturn = ComRadObject.DisplaySheetTabs;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DisplaySheetTabs value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplaySheetTabs");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the DisplayVScroll value.
        /// </summary>
        public bool DisplayVScroll
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayVScroll", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged; it is independent of DisplayHScroll.
                    ComRadObject.DisplayVScroll = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.DisplayVScroll value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayVScroll");
                }
            }
            get
            {
                // false is returned if the read fails and the handler returns.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DisplayVScroll", this, 1);
                }

                try
                {
                    objReturn = ComRadObject.DisplayVScroll;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DisplayVScroll value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.DisplayVScroll");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets the EventObject.
        /// </summary>
        public ViewEvents EventObject
        {
            get
            {
                // The local is used only the first time, when the events wrapper is created.
                Valnovex.RAD2D.Interop.RAD2D.ViewEvents comEventObject = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.EventObject", this, 1);
                }

                try
                {
                    // The events wrapper is built only on the first read and then kept in
                    // m_oViewEvents, so every later read returns the same ViewEvents instance
                    // without another COM call. That instance is owned by this window wrapper and
                    // disposed in Dispose(true). If the COM read fails before the field is set,
                    // the next read tries again.
                    if (m_oViewEvents == null)
                    {
                        comEventObject = ComRadObject.EventObject;
                        m_oViewEvents = new ViewEvents(comEventObject);
                    }
                    if (m_oViewEvents == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid ViewEvents object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.EventObject value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        m_oViewEvents);
                    m_log.LogFunctionEnd(
                        "SheetWindow.EventObject");
                }
                // Returns the cached field, which is still null if the first creation failed and
                // the handler returned.
                return m_oViewEvents;
            }
        }

        /// <summary>
        /// Finds the nearest snap point that satisfies the current snap settings for a given coordinate.
        /// </summary>
        /// <param name="xViewIn">Input in placed to geive View X value.</param>
        /// <param name="yViewIn">Input in placed to give View Y value.</param>
        /// <param name="xModelOut">Output placed for model X value</param>
        /// <param name="yModelOut">Output placed for model Y value</param>
        public void FindClosestSnapPoint(
            double xViewIn,
            double yViewIn,
            out double xModelOut,
            out  double yModelOut)
        {
            // Both outputs start at zero to satisfy definite assignment on the failure path. With
            // a failed call and a handler that returns, the caller receives 0, 0 and the log shows
            // the same values.
            xModelOut = 0;
            yModelOut = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.FindClosestSnapPoint", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    xViewIn.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    yViewIn.ToString());
            }
            try
            {
                // Takes view coordinates as doubles and returns model coordinates. This differs
                // from DeviceToModel and WindowToModel, whose inputs are integers. The snap
                // settings that decide the result belong to the application; none are passed or
                // stored here.
                ComRadObject.FindClosestSnapPoint(xViewIn, yViewIn, out xModelOut, out yModelOut);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.FindClosestSnapPoint.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    xModelOut.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    yModelOut.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.FindClosestSnapPoint");
            }

        }
        /// <summary>
        /// Fits the window margine and zoom to show all objects in the window
        /// </summary>
        public void Fit()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Fit", this, 0);

            }
            try
            {
                // The wrapper passes no bounds or padding; COM chooses the area to fit, unlike
                // ZoomArea and ZoomArea2, where the caller supplies it.
                ComRadObject.Fit();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.Fit.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Fit");
            }
        }



        /// <summary>
        /// Gets the X and Y coordinates of the top left corenr of window(window origin)
        /// </summary>
        /// <param name="x">Top Left corner X Value</param>
        /// <param name="y">Top Left corner Y Value</param>
        public void GetOrigin(
            out  double x, out double y)
        {
            // The outputs start at zero so that a handled failure returns 0, 0 instead of leaving
            // them unassigned.
            x = 0;
            y = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.GetOrigin", this, 2);

            }
            try
            {
                // Both values come straight from COM as doubles. SetOrigin takes the same pair of
                // doubles, so a value read here can be passed back there unchanged.
                ComRadObject.GetOrigin(out x, out y);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.GetOrigin.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    x.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    y.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.GetOrigin");
            }
        }



        /// <summary>
        /// Gets or sets the Height value.
        /// </summary>
        public int Height
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Height", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Int32",
                        value.ToString());
                }

                try
                {
                    // The Int32 is forwarded without range checks. Zero, negative or oversized
                    // values reach COM as given, and any rejection comes back through
                    // HandleRADError.
                    ComRadObject.Height = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Height value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.Height");
                }
            }
            get
            {
                // Zero is returned if the read fails and the handler returns, so callers cannot
                // tell a zero height from a failed read by the value alone.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Height", this, 1);
                }
                try
                {

                    objReturn = ComRadObject.Height;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Height value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Height");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets the HWnd.
        /// </summary>
        public int HWnd
        {
            get
            {
                // Zero is returned if the read fails and the handler returns.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.HWnd", this, 1);
                }
                try
                {

                    // The handle is returned as the Int32 that the interop member declares,
                    // without conversion.
                    objReturn = ComRadObject.HWnd;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.HWnd value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.HWnd");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets the Index.
        /// </summary>
        public int Index
        {
            get
            {
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Index", this, 1);
                }
                try
                {

                    // The interop member is spelled in lower case; this wrapper only renames it to
                    // Index and returns the value unchanged, with zero on a handled failure.
                    objReturn = ComRadObject.index;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Index value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Index");
                }
                return objReturn;
            }
        }



        /// <summary>
        /// Gets the string Key.
        /// </summary>
        /// <param name="recurseFlag">Recurse Flag</param>
        /// <returns></returns>
        public string Key(
            bool recurseFlag = false)
        {
            string strReturn = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Key", this, 2);

                m_log.LogParameter(
                    "In",
                    "System.Boolean",
                    recurseFlag.ToString());
            }
            try
            {
                // COM exposes Key as a property that takes an argument, which interop surfaces as
                // the get_Key accessor. The wrapper therefore offers it as a method. recurseFlag
                // defaults to false and is passed through unchanged.
                strReturn = ComRadObject.get_Key(recurseFlag);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in getting SheetWindow.Key value.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Return",
                    "System.String",
                    strReturn ?? string.Empty);
                m_log.LogFunctionEnd(
                    "SheetWindow.Key");
            }
            return strReturn;
        }



        /// <summary>
        /// Gets or sets the left value.
        /// </summary>
        public int Left
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Left", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Int32",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged with no range check. Left, Top, Width and Height are
                    // four separate COM calls, so setting them one after another can move or
                    // resize the window in several steps.
                    ComRadObject.Left = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Left value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.Left");
                }
            }
            get
            {
                // Zero on a handled failure.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Left", this, 1);
                }

                try
                {
                    objReturn = ComRadObject.Left;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Left value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Left");
                }
                return objReturn;
            }
        }



        /// <summary>
        /// Converts from model coordinates to device coordinates
        /// </summary>
        /// <param name="modelX">Input in placed to give model X value</param>
        /// <param name="modelY">Input in placed to give model Y value</param>
        /// <param name="deviceX">Output placed for device X value</param>
        /// <param name="deviceY">Output placed for device Y value</param>
        public void ModelToDevice(
            double modelX,
            double modelY,
            out  int deviceX,
            out int deviceY)
        {
            // Outputs start at zero so that the failure path still assigns them.
            deviceX = 0;
            deviceY = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ModelToDevice", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    modelX.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    modelY.ToString());
            }
            try
            {
                // Model doubles go in and device integers come out. Any rounding from double to
                // int is done by the COM method, not by this wrapper.
                ComRadObject.ModelToDevice(modelX, modelY, out deviceX, out deviceY);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.ModelToDevice.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Int32",
                    deviceX.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Int32",
                    deviceY.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.ModelToDevice");
            }
        }



        /// <summary>
        /// Converts from model coordinates to window coordinates.
        /// </summary>
        /// <param name="modelX">Input in placed to give model X value</param>
        /// <param name="modelY">Input in placed to give model Y value</param>
        /// <param name="windowX">Output placed for Window X value</param>
        /// <param name="windowY">Output placed for Window Y value</param>
        public void ModelToWindow(
            double modelX,
            double modelY,
            out  int windowX,
            out  int windowY)
        {
            // Outputs start at zero for the failure path, as in the other conversions.
            windowX = 0;
            windowY = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ModelToWindow", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    modelX.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    modelY.ToString());

            }
            try
            {
                // Model doubles go in and window integers come out. WindowToModel takes the same
                // integer pair the other way, but the wrapper itself does not guarantee that a
                // round trip returns the original values.
                ComRadObject.ModelToWindow(modelX, modelY, out windowX, out windowY);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.ModelToWindow.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Int32",
                    windowX.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Int32",
                    windowY.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.ModelToWindow");
            }
        }

        /// <summary>
        /// Pan the view.
        /// </summary>
        /// <param name="x">X Value</param>
        /// <param name="y">Y Value</param>
        public void Pan(
            int x,
            int y)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Pan", this, 2);
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    x.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    y.ToString());

            }
            try
            {
                // Both offsets are integers forwarded unchanged. This wrapper keeps no view state,
                // so the effect on GetOrigin and on the coordinate conversions is whatever COM
                // applies.
                ComRadObject.Pan(x, y);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in getting SheetWindow.Pan value.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Pan");
            }

        }



        /// <summary>
        /// Gets the Parent.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                // The property is declared as RADObject by the base class, but this override
                // always builds and returns a Document wrapper.
                Document objWrappedParent = null;
                Valnovex.RAD2D.Interop.RAD2D.Document radDocument = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Parent", this, 1);
                }
                try
                {
                    // The COM parent is typed as Document. Its wrapper is looked up in
                    // WrapperCacheManager without an object type, then cast, so an entry of
                    // another type raises InvalidCastException and is handled in the catch.
                    radDocument = ComRadObject.Parent;

                    objWrappedParent = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(radDocument);

                    if (objWrappedParent == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid Document object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Parent value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objWrappedParent);
                    m_log.LogFunctionEnd(
                        "SheetWindow.Parent");
                }
                return objWrappedParent;


            }
        }

        /// <summary>
        /// Pastes data into a sheet.
        /// </summary>
        public void Paste()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Paste", this, 0);

            }
            try
            {
                // Forwards to COM with no arguments; what is pasted and where it lands is up to
                // the application.
                ComRadObject.Paste();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.Paste.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Paste");
            }
        }

        /// <summary>
        /// Prints the SheetWindow.
        /// </summary>
        public void PrintOut()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.PrintOut", this, 0);

            }
            try
            {
                // No printer, range or copy settings are passed. The COM method runs with whatever
                // print settings the application holds.
                ComRadObject.PrintOut();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.PrintOut.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.PrintOut");
            }
        }



        /// <summary>
        /// Refreshes the display.
        /// </summary>
        public void Repaint()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.Repaint", this, 0);

            }
            try
            {
                // Asks COM to redraw. Setters such as DisplayAsPrinted or TransparentDisplay do
                // not call this themselves.
                ComRadObject.Repaint();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.Repaint.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.Repaint");
            }
        }



        /// <summary>
        /// Restores the previously stored view.
        /// </summary>
        public void RestorePreviousView()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.RestorePreviousView", this, 0);

            }
            try
            {
                // No view state is kept in this wrapper. Storing with StoreAsPreviousView and
                // restoring here both happen entirely inside the COM object.
                ComRadObject.RestorePreviousView();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.RestorePreviousView.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.RestorePreviousView");
            }
        }



        /// <summary>
        /// Gets or sets the SectionTabRatio value.
        /// </summary>
        public double SectionTabRatio
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SectionTabRatio", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Double",
                        value.ToString());
                }

                try
                {
                    // The ratio is forwarded as a double without clamping, so values outside any
                    // meaningful range reach COM and are accepted or rejected there.
                    ComRadObject.SectionTabRatio = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.SectionTabRatio value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.SectionTabRatio");
                }
            }
            get
            {
                // Zero on a handled failure.
                double objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SectionTabRatio", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.SectionTabRatio;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.SectionTabRatio value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Double",
                        objReturn.ToString());
                    m_log.LogFunctionEnd("SheetWindow.SectionTabRatio");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Sets the X and Y coordinates of the top left corner of the window (window origin)
        /// </summary>
        /// <param name="x">X value</param>
        /// <param name="y">Y value</param>
        public void SetOrigin(
            double x,
            double y)
        {
            // Both coordinates are logged before the call and none after, since the method returns
            // nothing.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.SetOrigin", this, 2);
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    x.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    y.ToString());

            }
            try
            {
                // Forwarded unchanged. The pair has the same shape as the one GetOrigin reports.
                ComRadObject.SetOrigin(x, y);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.SetOrigin.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.SetOrigin");
            }
        }

        /// <summary>
        /// Gets or sets the SheetTabRatio value.
        /// </summary>
        public double SheetTabRatio
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SheetTabRatio", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Double",
                        value.ToString());
                }
                try
                {
                    // Forwarded as a double without clamping. It is independent of SectionTabRatio
                    // and of the DisplaySheetTabs flag.
                    ComRadObject.SheetTabRatio = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.SheetTabRatio value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.SheetTabRatio");
                }
            }
            get
            {
                double objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SheetTabRatio", this, 1);
                }
                try
                {
                    // Read fresh from COM each time; zero on a handled failure.
                    objReturn = ComRadObject.SheetTabRatio;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.SheetTabRatio value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Double",
                        objReturn.ToString());
                    m_log.LogFunctionEnd("SheetWindow.SheetTabRatio");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the SmallTolerance value.
        /// </summary>
        public Int16 SmallTolerance
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SmallTolerance", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Int16",
                        value.ToString());
                }
                try
                {
                    // The value is an Int16, which C# also calls short. The getter below uses that
                    // keyword for the same type, so no conversion happens in either direction.
                    ComRadObject.SmallTolerance = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.SmallTolerance value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.SmallTolerance");
                }
            }
            get
            {
                short objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.SmallTolerance", this, 1);
                }
                try
                {
                    // Read fresh from COM each time; zero on a handled failure.
                    objReturn = ComRadObject.SmallTolerance;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.SmallTolerance value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int16",
                        objReturn.ToString());
                    m_log.LogFunctionEnd("SheetWindow.SmallTolerance");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Stores the current view.
        /// </summary>
        public void StoreAsPreviousView()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.StoreAsPreviousView", this, 0);

            }
            try
            {
                // Has no arguments and keeps nothing in the wrapper. It has no effect on the
                // coordinate conversions until RestorePreviousView is called.
                ComRadObject.StoreAsPreviousView();
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.StoreAsPreviousView.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.StoreAsPreviousView");
            }
        }

        /// <summary>
        /// Gets the SelectedSheets.
        /// </summary>
        public SelectedSheets SelectedSheetsEx
        {
            get
            {
                // Used only on the first read, when the selection wrapper is built.
                Valnovex.RAD2D.Interop.RAD2D.SelectedSheets comSelectedSheets = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                    "SheetWindow.SelectedSheets", this, 1);
                }

                try
                {
                    // The SelectedSheets wrapper is created once and kept in m_oSelectedSheets.
                    // Later reads return the same instance without another COM call, and
                    // Dispose(true) disposes it. It wraps the COM collection taken at first
                    // access, unlike the SelectedSheets method below, which fetches the collection
                    // anew each time.
                    if (m_oSelectedSheets == null)
                    {
                        comSelectedSheets = this.ComRadObject.SelectedSheets;
                        m_oSelectedSheets = new SelectedSheets(comSelectedSheets);
                        if (m_oSelectedSheets == null)
                        {
                            throw new Exceptions.RAD2dNullReturned(
                                "Could not return a valid SelectedSheets object.",
                               m_log);
                        }
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                    exp,
                        "Error in getting SheetWindow.SelectedSheets value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        m_oSelectedSheets);
                    m_log.LogFunctionEnd(
                        "SheetWindow.SelectedSheets");
                }

                // Returns the cached field, which stays null if creation failed and the handler
                // returned.
                return m_oSelectedSheets;
            }
        }

        /// <summary>
        /// Gets all the selected sheets.
        /// </summary>
        /// <param name="objSelectedSheets"></param>
        public void SelectedSheets(
            out Collection<Sheet> objSelectedSheets)
        {
            int nSheetsCount = 0;
            Valnovex.RAD2D.Interop.RAD2D.SelectedSheets comSelectedSheets = null;

            // The collection is created before the loop, so a caller gets an empty collection
            // rather than null when the count is zero.
            objSelectedSheets = new Collection<Sheet>();

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.SelectedSheets", this, objSelectedSheets.Count);
            }

            try
            {
                // Takes a fresh COM collection and its count on every call, instead of reusing the one
                // cached by SelectedSheetsEx, so the result reflects the selection at the moment of
                // the call.
                comSelectedSheets = ComRadObject.SelectedSheets;
                nSheetsCount = comSelectedSheets.Count;

                // The count is read once, before the loop, so the loop runs exactly that many
                // times even if the selection changes while it runs.
                for (int i = 0; i < nSheetsCount; i++)
                {
                    // The COM collection is indexed from 1, so loop index i reads item i + 1. With
                    // three selected sheets, items 1, 2 and 3 are read.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet comSheet = comSelectedSheets.get__Item(i + 1);
                    // Each COM sheet is turned into its managed wrapper through the same cache
                    // lookup, under igSheet, that the ActiveSheet getter uses.
                    Sheet objSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comSheet,
                                    Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheet);

                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter(
                           "In",
                           objSheet);
                    }
                    // Sheets are added in COM order. If an item fails, the sheets added so far
                    // stay in the out collection, the rest are skipped, and the failure goes to
                    // HandleRADError.
                    objSelectedSheets.Add(objSheet);
                }
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                exp,
                   "Error in SheetWindow.SelectedSheets");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.SelectedSheets");
            }

        }



        /// <summary>
        /// Gets or sets the Top value.
        /// </summary>
        public int Top
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Top", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Int32",
                        value.ToString());
                }

                try
                {
                    // Forwarded unchanged with no range check; negative values reach COM as given.
                    ComRadObject.Top = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Top value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.Top");
                }
            }
            get
            {

                // Zero on a handled failure.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Top", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.Top;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Top value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Top");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the TransparentDisplay value.
        /// </summary>
        public bool TransparentDisplay
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.TransparentDisplay", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }

                try
                {
                    // Forwarded unchanged; the wrapper does not repaint, so any visual update is
                    // up to COM or Repaint.
                    ComRadObject.TransparentDisplay = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.TransparentDisplay value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.TransparentDisplay");
                }
            }
            get
            {
                // false on a handled failure.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.TransparentDisplay", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.TransparentDisplay;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.TransparentDisplay value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.TransparentDisplay");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets the UsableHeight value.
        /// </summary>
        public int UsableHeight
        {
            get
            {

                // Read-only: the usable height is reported by COM and never set here. Zero on a
                // handled failure.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.UsableHeight", this, 1);
                }
                try
                {
                    // A separate COM value from Height; the wrapper derives neither from the
                    // other.
                    objReturn = ComRadObject.UsableHeight;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.UsableHeight value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.UsableHeight");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets the UsableWidth value.
        /// </summary>
        public int UsableWidth
        {
            get
            {

                // Read-only, like UsableHeight; zero on a handled failure.
                int objReturn = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.UsableWidth", this, 1);
                }
                try
                {
                    // A separate COM value from Width, read fresh on each access.
                    objReturn = ComRadObject.UsableWidth;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.UsableWidth value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.UsableWidth");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the Visible value.
        /// </summary>
        public bool Visible
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Visible", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Boolean",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged; hiding the window does not dispose this wrapper or
                    // release its COM reference.
                    ComRadObject.Visible = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Visible value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.Visible");
                }
            }
            get
            {

                // false on a handled failure, which cannot be told apart from a hidden window by
                // the value alone.
                bool objReturn = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Visible", this, 1);
                }
                try
                {
                    objReturn = ComRadObject.Visible;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Visible value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Boolean",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Visible");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the Width value.
        /// </summary>
        public int Width
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Width", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Int32",
                        value.ToString());
                }
                try
                {
                    // Forwarded unchanged with no range check.
                    ComRadObject.Width = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Width value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.Width");
                }
            }
            get
            {

                // Zero on a handled failure.
                int objReturn = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Width", this, 1);
                }

                try
                {
                    objReturn = ComRadObject.Width;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Width value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Width");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Gets or sets the WindowState value.
        /// </summary>
        public WindowStateConstants WindowState
        {
            set
            {
                // The initial value only satisfies definite assignment; it is overwritten before
                // it is used.
                Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants comWindowState = Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants.igWindowStateMaximized;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.WindowState", this, 1);

                    m_log.LogParameter(
                        "In",
                        value.GetType().ToString(),
                        value.ToString());
                }

                try
                {
                    // The wrapper enumeration is cast to the interop enumeration by underlying
                    // number, so the two must keep matching numeric values. A number with no
                    // matching member is still passed through to COM, which then decides whether
                    // to accept it.
                    comWindowState = (Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants)value;
                    ComRadObject.WindowState = comWindowState;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.WindowState value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd(
                        "SheetWindow.WindowState");
                }
            }
            get
            {

                // igWindowStateMaximized is returned when the COM read fails and the handler
                // returns, so a failed read looks like a maximized window.
                WindowStateConstants objReturn = WindowStateConstants.igWindowStateMaximized;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.WindowState", this, 1);
                }

                try
                {
                    // The interop value is converted back by number, so the mapping is the reverse
                    // of the setter's cast.
                    objReturn = (WindowStateConstants)ComRadObject.WindowState;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.WindowState value.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objReturn.GetType().ToString(),
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.WindowState");
                }
                return objReturn;
            }
        }



        /// <summary>
        /// Converts from window coordinates to model coordinates
        /// </summary>
        /// <param name="windowX">Input in placed to give window X value</param>
        /// <param name="windowY">Input in placed to give window Y value</param>
        /// <param name="modelX">Output placed for model X value</param>
        /// <param name="modelY">Output placed for model Y value</param>
        public void WindowToModel(
            int windowX,
            int windowY,
            out  double modelX,
            out  double modelY)
        {
            // Outputs start at zero so that the failure path still assigns them.
            modelX = 0;
            modelY = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.WindowToModel", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowX.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowY.ToString());
            }
            try
            {
                // Integer window coordinates go in and double model coordinates come out, written
                // directly by the interop call with no adjustment by the wrapper.
                ComRadObject.WindowToModel(windowX, windowY, out modelX, out modelY);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.WindowToModel.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    modelX.ToString());
                m_log.LogParameter(
                    "Out",
                    "System.Double",
                    modelY.ToString());
                m_log.LogFunctionEnd(
                    "SheetWindow.WindowToModel");
            }
        }

        /// <summary>
        /// Gets or sets the Zoom value.
        /// </summary>
        public double Zoom
        {
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Zoom", this, 1);

                    m_log.LogParameter(
                        "In",
                        "System.Double",
                        value.ToString());
                }
                try
                {
                    // The factor is forwarded as a double with no filtering, so zero, negative or
                    // very large values reach COM and are accepted or rejected there.
                    ComRadObject.Zoom = value;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in setting SheetWindow.Zoom value.");
                }

                if (m_bIsLogging == true)
                {

                    m_log.LogFunctionEnd(
                        "SheetWindow.Zoom");
                }
            }
            get
            {
                // Zero on a handled failure.
                double objReturn = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Zoom", this, 1);
                }

                try
                {
                    objReturn = ComRadObject.Zoom;
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Zoom value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        "System.Double",
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Zoom");
                }
                return objReturn;
            }
        }



        /// <summary>
        /// Zooms the window to the given window area.
        /// </summary>
        /// <param name="windowX1">Window X1 value.</param>
        /// <param name="windowY1">Window Y1 value.</param>
        /// <param name="windowX2">Window X2 value.</param>
        /// <param name="windowY2">Window Y2 value.</param>
        public void ZoomArea(
            int windowX1,
            int windowY1,
            int windowX2,
            int windowY2)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ZoomArea", this, 4);
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowX1.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowY1.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowX2.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Int32",
                    windowY2.ToString());
            }
            try
            {
                // Two corners are passed as integer window coordinates. The wrapper neither orders
                // nor normalises them, so which corner is which is left to COM.
                ComRadObject.ZoomArea(windowX1, windowY1, windowX2, windowY2);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.ZoomArea .");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.ZoomArea");
            }
        }

        /// <summary>
        /// Zoom the window to show new boundaries on the view.
        /// </summary>
        /// <param name="worldX1">World X1 value.</param>
        /// <param name="worldY1">World Y1 value.</param>
        /// <param name="worldX2">World X2 value.</param>
        /// <param name="worldY2">World Y2 value.</param>
        /// <param name="padding">Padding value.</param>
        public void ZoomArea2(
            double worldX1,
            double worldY1,
            double worldX2,
            double worldY2,
            Object padding)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart(
                    "SheetWindow.ZoomArea2", this, 5);
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    worldX1.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    worldY1.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    worldX2.ToString());
                m_log.LogParameter(
                    "In",
                    "System.Double",
                    worldY2.ToString());
                // padding is typed as object and forwarded as given, so its accepted forms are
                // defined by the COM method, not by this wrapper.
                if (padding != null)
                {
                    m_log.LogParameter(
                        "In",
                        "object",
                        padding.ToString());
                }

            }
            try
            {
                // Unlike ZoomArea, the four corner values are world coordinates as doubles, and
                // the padding object is passed through unchanged.
                ComRadObject.ZoomArea2(worldX1, worldY1, worldX2, worldY2, padding);
            }
            catch (Exception exp)
            {
                this.HandleRADError(
                    exp,
                    "Error in SheetWindow.ZoomArea2.");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd(
                    "SheetWindow.ZoomArea2");
            }
        }

        /// <summary>
        /// Gets the Type.
        /// </summary>
        public override ObjectType Type
        {

            get
            {
                // The interop local starts at igSheetWindow and is replaced by whatever COM
                // reports.
                Valnovex.RAD2D.Interop.RAD2D.ObjectType objObjectType = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheetWindow;

                // objReturn starts at the sheet window type, so that is the type returned if the
                // COM read fails and the handler lets execution continue.
                ObjectType objReturn = (ObjectType)(objObjectType);

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.Type", this, 1);
                }

                try
                {
                    objObjectType = ComRadObject.Type;
                    // The interop ObjectType is cast to the wrapper ObjectType by underlying
                    // number, so the two enumerations must keep matching values for this result to
                    // be meaningful.
                    objReturn = (ObjectType)(objObjectType);
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.Type value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter(
                        "Return",
                        objReturn.GetType().ToString(),
                        objReturn.ToString());
                    m_log.LogFunctionEnd(
                        "SheetWindow.Type");
                }
                return objReturn;
            }
        }

        /// <summary>
        /// Get the Dialog bars on SheetWindow object.
        /// </summary>
        public DialogBars DialogBars
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.DialogBars comDialogBars = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart(
                        "SheetWindow.DialogBars", this, 0);
                }

                try
                {
                    // The DialogBars wrapper is built on first read and kept in m_oDialogBars.
                    // Later reads return the same instance, and Dispose(true) disposes it. If the
                    // COM read fails before the field is set, the next read tries again.
                    if (m_oDialogBars == null)
                    {
                        comDialogBars = this.ComRadObject.DialogBars;
                        m_oDialogBars = new DialogBars(comDialogBars);
                    }
                    if (m_oDialogBars == null)
                    {
                        throw new Exceptions.RAD2dNullReturned(
                            "Could not return a valid DialogBars object.",
                            m_log);
                    }
                }
                catch (Exception exp)
                {
                    this.HandleRADError(
                        exp,
                        "Error in getting SheetWindow.DialogBars object.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<DialogBar>(
                        "Return",
                        m_oDialogBars);
                    m_log.LogFunctionEnd(
                        "SheetWindow.DialogBars");
                }
                // Returns the cached field, which is null if creation failed and the handler
                // returned.
                return m_oDialogBars;
            }
        }
        #endregion

        #region Private functions
        /// <summary>
        /// This method deallocates the reference objects.
        /// </summary>
        internal void Dispose()
        {
            // Do not change this code. Put cleanup code Dispose(bool bDisposing).
            Dispose(true);
            // After a full dispose, SuppressFinalize stops the finalizer from running
            // Dispose(false) later. The m_bDisposed flag would already make that second run do
            // nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method deallocates the reference objects.
        /// </summary>
        /// <param name="bDisposing">Dispose flag</param>
        private void Dispose(
            bool bDisposing)
        {

            // The flag makes Dispose idempotent: a second call, from code or from the finalizer,
            // changes nothing and does not try to release the COM object twice.
            if (m_bDisposed == false)
            {
                // The child wrappers are disposed only on the explicit path. On the finalizer path
                // they are left alone, because they are managed objects that may already have been
                // finalized.
                if (bDisposing == true)
                {
                    // Each lazily built child is disposed and its field cleared, so a getter
                    // called afterwards would try to build a new one. By then ComRadObject throws
                    // the stale-pointer exception, which goes to HandleRADError.
                    if (m_oViewEvents != null)
                    {
                        m_oViewEvents.Dispose();
                        m_oViewEvents = null;
                    }
                    if (m_oSelectedSheets != null)
                    {
                        m_oSelectedSheets.Dispose();
                        m_oSelectedSheets = null;
                    }
                    if (m_oDialogBars != null)
                    {
                        m_oDialogBars.Dispose();
                        m_oDialogBars = null;
                    }
                }

                // The cache item is disposed on both the explicit and the finalizer path, always
                // with false, and then cleared so it is not disposed twice.
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (m_oComRadSheetWindow != null)
                {
                    // FinalReleaseComObject brings the runtime-callable wrapper's reference count
                    // to zero. Every managed holder of this same COM window loses access, not just
                    // this wrapper. The returned count is kept in a local that nothing reads.
                    int nReleaseCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(
                        m_oComRadSheetWindow);
                    // Clearing the field is what makes every later ComRadObject access throw
                    // Rad2dStalePointerException, which turns any member called after disposal
                    // into a handled error.
                    m_oComRadSheetWindow = null;
                }

                // The flag is set only after all releases are done, so a second Dispose call does
                // nothing and does not repeat them.
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
