/*
 * Wraps a host RAD2D application object so the rest of the program can treat it as an
 * AbsApplication. Bind must run first. It stores the host object in VisualGraphic and routes the
 * host's events to one RadEventHandler, and nearly every other member reads VisualGraphic. The
 * action manager, command manager, print parameters and save-as parameters are each created on
 * first use and then shared. The active document is found by matching the host's active document
 * name against the GID of each child. Most members log any exception through Logger and rethrow
 * it, so callers still see the failure.
 */
using System;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Common;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// RAD implementation of AbsApplication. Creating it connects nothing; until Bind is called,
    /// members that read VisualGraphic either throw, return null or do nothing, depending on the
    /// member.
    /// </summary>
    public class radApplication : AbsApplication
    {
        #region Private Member Variables
        /// <summary>
        /// Taken from the host's EventObject in Bind; SubscribesToEvents dereferences it, so it
        /// must be assigned before subscription.
        /// </summary>
        private Valnovex.RAD2D.ApplicationEvents _objApplicationEvents;
        /// <summary>
        /// Created once per instance in the constructor, so every host event subscribed in
        /// SubscribesToEvents goes to this single handler object.
        /// </summary>
        private RadEventHandler _radEventHandler;
        private IActionManager _actionManager;
        /// <summary>
        /// Filled by whichever runs first, the CommandManager getter or Initialize; both check for
        /// null, so only one RadCommandManager is kept per instance.
        /// </summary>
        private ICommandManager _commandManager;
        #endregion

        #region Print And SaveAs Parameters
        /// <summary>
        /// This Object is defined to maintain the Information of Print Parameters.
        /// </summary>
        private Lazy<RadPrintParams> _printParams = new Lazy<RadPrintParams>();
        /// <summary>
        /// This Object is defined to maintain the Information of SaveAs Parameters.
        /// </summary>
        private Lazy<RadSaveAsParams> _saveAsParams = new Lazy<RadSaveAsParams>();
        #endregion

        #region Constructor
        /// <summary>
        /// Only prepares the event handler; Bind must be called before events can arrive.
        /// </summary>
        public radApplication()
        {
            _radEventHandler = new RadEventHandler();
        }
        #endregion

        #region Overridden Properties Of AbsApplication

        public override IActionManager ActionManager
        {
            get
            {
                try
                {
                    // The first read creates the manager and later reads return the same instance.
                    if (this._actionManager == null)
                    {
                        this._actionManager = new RadActionManager();
                    }

                    return this._actionManager;
                }
                catch (Exception exception)
                {
                    // A bare throw rethrows the original exception with its stack trace after it
                    // has been logged.
                    Logger.Log(exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Represents an active document in the context of radApplication.
        /// </summary>
        /// <value>A GraphicDocument, which represents a document opened through RAD Application Object. Returns ‘nothing’ if no document is opened.</value>
        /// <remarks>It is overridden property but implementation is done in GraphicDocument. It is simple to find out an active document without any performance impact through GraphicDocument class.</remarks>
        public override IGraphicDocument ActiveDocument
        {
            get
            {
                try
                {
                    // With no children there is nothing to match, so null is returned without
                    // touching the host object.
                    if (this.Childs == null || this.Childs.Count == 0)
                    {
                        return null;
                    }

                    // VisualGraphic is dynamic, so this assignment is converted at runtime; a host
                    // object of another type fails here and is logged and rethrown below.
                    Valnovex.RAD2D.Application radActiveApp = VisualGraphic;
                    Valnovex.RAD2D.Document radActiveDoc = radActiveApp.ActiveDocument;
                    IGraphicDocument retDocToRet = null;
                    String radActiveDocGID = null;

                    if (radActiveDoc != null)
                    {
                        // The host document's name is the key compared against each child's GID.
                        radActiveDocGID = GraphicServices.GetName(radActiveDoc);
                        // The loop never breaks, so if two document children share the active GID,
                        // the later one in Childs is returned.
                        foreach (IGraphic graphicDoc in this.Childs)
                        {
                            // String.CompareTo returning 0 means the GID and the name compare
                            // equal under the current culture's rules.
                            if (graphicDoc is IGraphicDocument && graphicDoc.GID.CompareTo(radActiveDocGID) == 0)
                            {
                                // The as cast means a matching IGraphicDocument that is not a
                                // GraphicDocument yields null rather than a document.
                                retDocToRet = graphicDoc as GraphicDocument;
                            }
                        }
                    }
                    return retDocToRet;
                }
                catch (Exception exception)
                {
                    Logger.Log(exception);
                    throw;
                }
            }
        }

        internal bool IsOpeningDocument { get; set; }

        /// <summary>
        /// Returns the Print parameters.
        /// </summary>
        /// <value>A RadPrintParams, which represents a Print parameter from RAD Application Object. Returns either Print parameters or Exception if something wrong.</value>
        /// <remarks>It is overridden property but implementation is done in RadPrintParams. It is simple to find out an print parameters without any performance impact through  RadPrintParams class.</remarks>
        public override IPrintParams PrintParams
        {
            get
            {
                try
                {
                    // The RadPrintParams instance is built on the first read of Value; every later
                    // read returns that same object.
                    return _printParams.Value;
                }
                catch (Exception exception)
                {
                    Logger.Log(exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the SaveAs parameters.
        /// </summary>
        /// <value>A RadSaveAsParams, which represents a SaveAs parameter from RAD Application Object. Returns either SaveAs parameters or Exception if something wrong.</value>
        /// <remarks>It is overridden property but implementation is done in RadSaveAsParams. It is simple to find out an SaveAs parameters without any performance impact through  RadSaveAsParams class. </remarks>
        public override ISaveAsParams SaveAsParams
        {
            get
            {
                try
                {
                    // Created on first access like the print parameters and reused afterwards.
                    return _saveAsParams.Value;
                }
                catch (Exception exception)
                {
                    Logger.Log(exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Provides the object references for managing command
        /// </summary>
        public override ICommandManager CommandManager
        {
            get
            {
                // Same lazy creation as in Initialize, so either path leaves exactly one manager.
                if (this._commandManager == null)
                {
                    this._commandManager = new RadCommandManager();
                }

                return this._commandManager;
            }
        }

        /// <summary>
        /// Type of the Application
        /// </summary>
        public override IApplicationTypes Type { get { return IApplicationTypes.RAD; } }

        /// <summary>
        /// Returns the HWnd of the Component
        /// </summary>
        public override IntPtr HWnd
        {
            get
            {
                try
                {
                    Valnovex.RAD2D.Application radActiveApp = VisualGraphic;
                    // The host reports its window handle as a number, which is wrapped in an
                    // IntPtr for callers.
                    return new IntPtr(radActiveApp.HWnd);
                }
                catch (Exception exception)
                {
                    Logger.Log(exception);
                    throw;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Bind object means necessary to perform some mandatory action before any method call or property access through this.
        /// It starts connection between RAD2D Application object and ACP code and starts listening a set of event from RAD2D application.
        /// </summary>
        public override void Bind(dynamic visualGraphic)
        {
            // The null check sits outside the try block, so this ArgumentNullException reaches the
            // caller without being logged.
            if (visualGraphic == null)
            {
                ArgumentNullException exception = new ArgumentNullException("visualGraphic");
                throw exception;
            }

            try
            {
                // Stored first because every other member reaches the host through VisualGraphic.
                VisualGraphic = visualGraphic;

                _objApplicationEvents = visualGraphic.EventObject;
                // Must come after the event object is assigned; with a null EventObject the
                // subscriptions below would throw.
                SubscribesToEvents();
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Subscribe events of RAD2D Application object
        /// </summary>
        protected override void SubscribesToEvents()
        {
            // Each host event is wired to the matching handler on the shared RadEventHandler;
            // nothing in this class removes these subscriptions.
            this._objApplicationEvents.ValidateLocatedObject += _radEventHandler.ValidateLocatedObject;
            this._objApplicationEvents.DragDrop += _radEventHandler.DragDropEvent;
            this._objApplicationEvents.BeforeDrawingObjectsSelected += _radEventHandler.BeforeDrawingObjectsSelected;
            this._objApplicationEvents.BeforeDrawingObjectsDeselected += _radEventHandler.BeforeDrawingObjectsDeselected;
            this._objApplicationEvents.BeforeDocumentSave += _radEventHandler.BeforeDocumentSave;
            this._objApplicationEvents.DocumentSaved += _radEventHandler.DocumentSaved;
            this._objApplicationEvents.BeforeDocumentClose += _radEventHandler.BeforeDocumentClose;
            this._objApplicationEvents.BeforeApplicationExit += _radEventHandler.BeforeApplicationExit;
            this._objApplicationEvents.DocumentActivated += _radEventHandler.DocumentActivated;
            this._objApplicationEvents.DocumentDeactivated += _radEventHandler.DocumentDeactivated;
            this._objApplicationEvents.AfterDocumentClosed += _radEventHandler.AfterDocumentClosed;
            this._objApplicationEvents.ActiveSheetChanged += _radEventHandler.ActiveSheetChanged;
            this._objApplicationEvents.SheetNameChanged += _radEventHandler.SheetNameChanged;
            this._objApplicationEvents.CommandAborted += _radEventHandler.CommandAborted;
            this._objApplicationEvents.MoveOverQuickPickControl += _radEventHandler.MoveOverQuickPickControl;
        }

        /// <summary>
        /// Returns an instance of IGraphic based on the Document type passed.
        /// </summary>
        /// <param name="documentType">Type of the document.</param>
        /// <returns>IGraphic.</returns>
        public override IGraphic NewChild(GraphicDocumentType documentType)
        {
            // Returns a new object that is not yet attached to any host document; any type other
            // than Drawing, Symbol or Template gives null, which callers must handle.
            switch (documentType)
            {
                case GraphicDocumentType.Drawing:
                    return new RadDocument();

                case GraphicDocumentType.Symbol:
                    return new RadSymbolDefinition();

                case GraphicDocumentType.Template:
                    return new RadTemplate();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Updates the Status Bar of the Application
        /// </summary>
        /// <param name="text">Text to update</param>
        public override void UpdateStatusBar(string text)
        {
            try
            {
                // Without a bound host the call quietly does nothing, unlike AddDynamicDisplay and
                // GetGridSnapCoordinates, which throw.
                if (VisualGraphic != null)
                {
                    Valnovex.RAD2D.Application radApp = VisualGraphic;
                    radApp.StatusBar = text;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Adds a new dynamics display to the application.
        /// </summary>
        internal DynamicsDisplay2d AddDynamicDisplay()
        {
            if (VisualGraphic == null)
                throw new InvalidOperationException("Rad Application or its VisualGraphic is null");

            // The display is created by the host and returned as is; this class keeps no reference
            // to it.
            return (VisualGraphic as Valnovex.RAD2D.Application).AddDynamicsDisplay2d();
        }

        /// <summary>
        /// Converts the (x,y) to nearest grid point if grid snap is enabled in the active sheet
        /// </summary>
        /// <param name="x">x</param>
        /// <param name="y">y</param>        
        internal void GetGridSnapCoordinates(ref double x, ref double y)
        {
            // Declared outside the try block so the finally block can release it whichever way the
            // method exits.
            Backdrop backDrop = null;
            try
            {
                SheetWindow sheetWindow = null;
                if (VisualGraphic == null)
                    throw new InvalidOperationException("Rad Application or its VisualGraphic is null");

                Valnovex.RAD2D.Application radApp = VisualGraphic;
                sheetWindow = radApp.ActiveWindow;
                // With no active window the coordinates are left unchanged and only an
                // informational message is logged.
                if (sheetWindow == null) { Logger.Log(MessageType.INFO, "Sheet Window is null"); return; }
                backDrop = sheetWindow.Backdrop;
                // Snapping happens only when the sheet's backdrop exists and has grid snap turned
                // on; otherwise x and y pass through untouched.
                if (backDrop != null && backDrop.GridSnapTo)
                {
                    double xOut, yOut;
                    // The host writes into locals, and these are copied back to the ref parameters
                    // only after the call returns, so a failing call leaves the caller's values as
                    // they were.
                    sheetWindow.FindClosestSnapPoint(x, y, out xOut, out yOut);
                    x = xOut;
                    y = yOut;
                }
            }
            finally
            {
                // Releases the backdrop obtained from the host whether snapping succeeded, was
                // skipped or threw.
                RadServices.Dispose(backDrop);
            }
        }

        /// <summary>
        /// Retrieves the GeometryServices object from Rad2d Application
        /// </summary>
        /// <returns>GeometryServices</returns>
        internal GeometryServices GetGeometryServices()
        {
            // The type test returns null for an unbound or different host object instead of
            // throwing.
            if (this.VisualGraphic is Valnovex.RAD2D.Application)
            {
                return (this.VisualGraphic as Valnovex.RAD2D.Application).GeometryServices;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Overridden implementation. This main call will invoke Functional Application's function to proceed more.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // Base initialization runs first. The command manager is then guaranteed to exist
                // before any caller reads CommandManager.
                base.Initialize();
                if (this._commandManager == null)
                {
                    this._commandManager = new RadCommandManager();
                }

                // A host object of another type, or none at all, skips the flag without raising an
                // error.
                Valnovex.RAD2D.Application radApp = VisualGraphic as Valnovex.RAD2D.Application;
                if (radApp != null)
                {
                    radApp.CTRLDragOverride = true;
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }
    }
}
