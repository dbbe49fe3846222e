/*
 * Drives a drag-and-drop of a symbol or data item onto the active sheet. Initialize loads the
 * dragged symbol definition from its file and picks up the application item parameter.
 * DoDragEnter, DoDragOver and DoDrop then run in that order, and each drag-over clears and redraws
 * the indicators and sets AllowDrop. A timer re-reads the stored key state every 250 ms to switch
 * WithCtrl, which chooses between associating the item with a hovered graphic and placing a new
 * symbol. DoDrop stores the graphics under the cursor and the drop point, and DoDragLeave stops
 * the action and clears the feedback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using Timer = System.Timers.Timer;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterDDMove : ActionParameterGraphic
    {
        /// <summary>
        /// Drop point; set by DoDrop and read or overwritten through X and Y.
        /// </summary>
        private double coordX;
        private double coordY;
        /// <summary>
        /// Latest key state from drag enter or drag over. It becomes WithCtrl only through
        /// UpdateKeyState, which the timer calls.
        /// </summary>
        private int _keyState;
        /// <summary>
        /// Runs UpdateKeyState on every tick, so a change of keys during dragging takes effect
        /// within one interval. It is stopped and disposed on drop.
        /// </summary>
        private Timer timer;
        private ActionParameterDDSymbolDefinition actionParameterDDsymbolDefinition;
        private ActionParameterDDApplicationItem actionParameterDDApplicationItem;
        private readonly IApplication application;
        private IDynamicDisplayHelper _dynamicDisplayHelper;
        private IDynamicDisplay _dynamicDisplay;
        private IConnectionInfo _connectionInfo;

        /// <summary>
        /// Timer interval in milliseconds, so WithCtrl lags the keys by at most about 250 ms.
        /// </summary>
        private int tolerance = 250;

        public double X
        {
            get
            {
                return coordX;
            }
            set
            {
                coordX = value;
            }
        }

        public double Y
        {
            get
            {
                return coordY;
            }
            set
            {
                coordY = value;
            }
        }

        /// <summary>
        /// True selects the association path in DoDragOver and false the placement path; only
        /// UpdateKeyState sets it.
        /// </summary>
        public bool WithCtrl
        {
            get;
            protected set;
        }

        /// <summary>
        /// Outcome of the latest drag-over. It is false after PreventDrop, true when an association
        /// indicator was shown, and otherwise whatever the dynamic display reports.
        /// </summary>
        public bool AllowDrop
        {
            get;
            protected set;
        }

        /// <summary>
        /// Created on first read from the symbol definition held by the parameter, then reused. In
        /// the normal flow it is first read in Initialize's finally block, so it is built from the
        /// definition loaded there.
        /// </summary>
        internal IDynamicDisplay DynamicDisplay
        {
            get
            {
                if (_dynamicDisplay == null)
                {
                    _dynamicDisplay = DynamicDisplayFactory.Create(this.actionParameterDDsymbolDefinition.SymbolDefinition);
                }
                return _dynamicDisplay;
            }
        }

        /// <summary>
        /// Until a value is assigned, each read builds a new ConnectionInfo from the connector
        /// display without storing it. The two sides come from its connector info. The routing
        /// points are the first vertex and the last vertex pushed 0.0254 further along the line by
        /// ExtendLineLength. Throws InvalidOperationException when the display is not a connector
        /// display.
        /// </summary>
        internal IConnectionInfo ConnectionInfo
        {
            get
            {
                if (_connectionInfo == null)
                {
                    var absConnectorDynamicDisplay = DynamicDisplay as AbsConnectorDynamicDisplay;
                    if (absConnectorDynamicDisplay == null)
                    {
                        throw new InvalidOperationException();
                    }
                    
                    var tempRoutingPoints = ExtendLineLength(absConnectorDynamicDisplay.ConnectorInfo.Vertices.First(), absConnectorDynamicDisplay.ConnectorInfo.Vertices.Last(), 0.0254);                
                    return new ConnectionInfo(absConnectorDynamicDisplay.ConnectorInfo.GraphicSide1, absConnectorDynamicDisplay.ConnectorInfo.GraphicSide2, tempRoutingPoints);
                }
                return _connectionInfo;
            }
            set
            {
                _connectionInfo = value;
            }
        }

        /// <summary>
        /// Sets the parameter ID, prepares the key-state timer without starting it, and takes the
        /// application from the graphics singleton.
        /// </summary>
        public ActionParameterDDMove()
        {
            this.ParameterID = ParameterNames.ActionParameterDDMove;
            timer = new Timer {Interval = tolerance};
            timer.Elapsed += timer_Elapsed;
            this.application = GraphicsSingleton.GetInstance().Application;
        }

        ~ActionParameterDDMove()
        {
            timer.Dispose();
        }

        /// <summary>
        /// Needs the symbol-definition parameter on the action. Without it
        /// ActionParamMissingException is raised, and the general catch then stops the action, logs
        /// and rethrows. A SymbolNotValidException is only logged and shown in a message box, so
        /// initialization continues.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                this.actionParameterDDsymbolDefinition = (ActionParameterDDSymbolDefinition)this.ActualAction.FindParameter(ParameterNames.DynamicDisplay);
                if (this.actionParameterDDsymbolDefinition != null)
                {
                    var radActionManager = this.application.ActionManager as RadActionManager;
                    if (radActionManager != null)
                    {
                        // Resets the manager's last moved graphic before the drag starts.
                        radActionManager.lastMovedGraphic = null;
                    }
                    var symbolDefinition = this.application.NewChild(GraphicDocumentType.eSymbolDefinition) as ISymbolDefinition;
                    if (symbolDefinition != null)
                    {
                        // The definition is loaded and stored on the parameter only when the path
                        // is set and the file exists. Otherwise SymbolDefinition is not set here,
                        // which ProcessDraggingWithoutCtrlPressed checks.
                        if (!string.IsNullOrEmpty(this.actionParameterDDsymbolDefinition.SymbolFilePath) && System.IO.File.Exists(this.actionParameterDDsymbolDefinition.SymbolFilePath))
                        {
                            symbolDefinition.Filename = this.actionParameterDDsymbolDefinition.SymbolFilePath;
                            symbolDefinition.Get();
                            this.actionParameterDDsymbolDefinition.SymbolDefinition = symbolDefinition;
                        }

                        // For definition types the settings flag, the current settings are
                        // preserved first, and then grid snap and smart sketch are disabled.
                        if(ApplicationSettingsFactory.ApplicationSettingsInstance.ShouldDisableSmartSketch(symbolDefinition.SymbolDefinitionType))
                        {
                            ApplicationSettingsFactory.ApplicationSettingsInstance.Preserve();
                            ApplicationSettingsFactory.ApplicationSettingsInstance.GridSnapEnabled = ApplicationSettingsConstants.Disabled;
                            ApplicationSettingsFactory.ApplicationSettingsInstance.SmartSketchEnabled = ApplicationSettingsConstants.Disabled;
                        }
                    }
                }
                else
                {
                    throw new ActionParamMissingException("symbolDefinition");
                }
            }
            catch (SymbolNotValidException exception)
            {
                Logger.Log(exception);
                System.Windows.Forms.MessageBox.Show(
                        GraphicsCoreResourceManager.GetString(ResourceConstants.InvalidSymbol),
                        GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                ActualAction.Stop();
                Logger.Log(exception);
                throw;
            }
            finally
            {
                // Runs on success and after a caught error, so the indicator helper and the
                // application item parameter are fetched before any drag event uses them. Reading
                // DynamicDisplay here also creates it.
                if (this.actionParameterDDsymbolDefinition != null)
                    this._dynamicDisplayHelper = this.DynamicDisplay.DynamicDisplayHelper;
                this.actionParameterDDApplicationItem = (ActionParameterDDApplicationItem)this.ActualAction.FindParameter(ParameterNames.ApplicationItem);
            }
        }

        /// <summary>
        /// Applies the key state at once, because the timer only refreshes WithCtrl later, and then
        /// starts the timer.
        /// </summary>
        public override void DoDragEnter(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            this._keyState = keyState;
            this.UpdateKeyState();

            base.DoDragEnter(objCollection, text, x, y, keyState, out bCancel);
            timer.Start();
            timer.Interval = tolerance;
        }
        
        /// <summary>
        /// Indicators are cleared first so each move redraws from scratch. Read-only sheets, and
        /// drags where nothing identifies the item, are refused; otherwise WithCtrl picks the path.
        /// The finally block shows the display on every path, including the early return after
        /// PreventDrop.
        /// </summary>
        public override void DoDragOver(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;

            // Stored only; WithCtrl follows it on the next timer tick.
            _keyState = keyState;
            try
            {
                this._dynamicDisplayHelper.Clear();
                if (application.ActiveDocument.IsReadOnly || IsDraggingFromFileSystem())
                {
                    this.PreventDrop(x, y);
                    return;
                }

                if (this.WithCtrl)
                {
                    this.ProcessDraggingWithCtrlPressed(x, y, objCollection);
                }
                else
                {
                    this.ProcessDraggingWithoutCtrlPressed(x, y, objCollection);
                }
            }
            finally
            {
                this.DynamicDisplay.Show();    
            }
        }

        /// <summary>
        /// Stops and disposes the timer and records the hovered graphics and the drop point, which
        /// Graphics, X and Y expose after Done. It also closes the dynamic display.
        /// </summary>
        public override void DoDrop(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
            timer.Stop();
            timer.Dispose();

            this.Graphics = objCollection;
            this.coordX = x;
            this.coordY = y;
            this.DynamicDisplay.Quit();
            
            this.Done();
        }

        /// <summary>
        /// Stops the action and closes the display, then clears the indicators and displays the now
        /// empty helper.
        /// </summary>
        public override void DoDragLeave(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            bCancel = false;
            timer.Stop();
            ActualAction.Stop();
            DynamicDisplay.Quit();
            this._dynamicDisplayHelper.Clear();
            this._dynamicDisplayHelper.Display();
        }

        /// <summary>
        /// An item counts as associated when the active document already contains it; a null or
        /// empty ID never counts as associated.
        /// </summary>
        private bool ApplicationItemIsAssociated(string ApplicationItemID)
        {
            if (string.IsNullOrEmpty(ApplicationItemID))
            {
                return false;
            }

            return application.ActiveDocument.IsApplicationItemExists(ApplicationItemID);
        }

        /// <summary>
        /// Key state 9 sets WithCtrl and 1 clears it. Any other value leaves WithCtrl unchanged, so
        /// the last recognised state holds.
        /// </summary>
        private void UpdateKeyState()
        {
            switch (_keyState)
            {
                case 9:
                    this.WithCtrl = true;
                    break;
                case 1:
                    this.WithCtrl = false;
                    break;
            }
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            UpdateKeyState();
        }

        /// <summary>
        /// True only when the application item parameter has neither an ID nor an item and the
        /// symbol parameter has no file path, that is, when nothing dragged can be identified.
        /// </summary>
        private bool IsDraggingFromFileSystem()
        {
            return (this.actionParameterDDApplicationItem == null
                || (this.actionParameterDDApplicationItem.ApplicationItemID == null
                && this.actionParameterDDApplicationItem.ApplicationItem == null))
                && string.IsNullOrEmpty(actionParameterDDsymbolDefinition.SymbolFilePath);
        }

        /// <summary>
        /// Association path. It refuses when the application item parameter is missing, carries
        /// neither an ID nor an item, or nothing is hovered. The ID and type come from the item
        /// object when present, else from the stored ID and type.
        /// </summary>
        private void ProcessDraggingWithCtrlPressed(double x, double y, IGraphics hoveredGraphics)
        {
            var isItemAssociated = false;
            var applicationItemType = string.Empty;

            if (this.actionParameterDDApplicationItem != null
                  && this.actionParameterDDApplicationItem.ApplicationItemID == null
                  && this.actionParameterDDApplicationItem.ApplicationItem == null)
            {
                PreventDrop(x, y);
                return;
            }

            if (this.actionParameterDDApplicationItem == null
                || hoveredGraphics == null)
            {
                PreventDrop(x, y);
                return;
            }
            
            string applicationItemId;
            if (this.actionParameterDDApplicationItem.ApplicationItem != null)
            {
                applicationItemId = this.actionParameterDDApplicationItem.ApplicationItem.SPID;
                applicationItemType = this.actionParameterDDApplicationItem.ApplicationItem.Type;
            }
            else
            {
                applicationItemId = this.actionParameterDDApplicationItem.ApplicationItemID;
                applicationItemType = this.actionParameterDDApplicationItem.ApplicationItemType;
            }

            //Check if what user is dragging is associated already.
            isItemAssociated = this.ApplicationItemIsAssociated(applicationItemId);

            // Every branch breaks, so only the first hovered graphic decides. A type it refuses
            // gives NoDrop. If it or the dragged item is already associated, a Move indicator is
            // shown; otherwise a Question indicator is shown. An empty collection adds no
            // indicator and leaves AllowDrop unchanged.
            foreach (Graphic2D graphic in hoveredGraphics)
            {
                if (!graphic.IsAssociationAllowed(applicationItemType))
                {
                    PreventDrop(x, y);
                    break;
                }

                if (graphic.IsAssociated || isItemAssociated)
                {
                    this._dynamicDisplayHelper.Add(x, y, IndicatorType.Move);
                    if (this.actionParameterDDApplicationItem.ApplicationItem != null
                        && !string.IsNullOrEmpty(this.actionParameterDDApplicationItem.ApplicationItem.Name))
                    {
                        // Adds a black text line made of resource string 3 followed by the item's
                        // name in double quotes.
                        this._dynamicDisplayHelper.Add(x, y,
                           GraphicsCoreResourceManager.GetString(ResourceConstants.DragAndDropTooltipText) + "\"" + this.actionParameterDDApplicationItem.ApplicationItem.Name + "\"",
                           System.Drawing.Color.Black);
                    }
                    this.AllowDrop = true;
                    break;
                }
                else
                {
                    ShowAllowDropIndicator(x, y);
                    break;
                }
            }
        }

        private void PreventDrop(double x, double y)
        {
            this._dynamicDisplayHelper.Add(x, y, IndicatorType.NoDrop);
            this.AllowDrop = false;
        }

        /// <summary>
        /// Placement path. It needs a symbol file path, then moves the dynamic display to the
        /// cursor and lets it judge from the hovered graphics whether placing is allowed. The
        /// association indicator is added only when Initialize actually loaded a definition.
        /// </summary>
        private void ProcessDraggingWithoutCtrlPressed(double x, double y, IGraphics hoveredGraphics)
        {
            if (!this.HasValidSymbolDefinition())
            {
                PreventDrop(x, y);
                return;
            }
            this.DynamicDisplay.Update(x, y, hoveredGraphics);
            this.AllowDrop = DynamicDisplay.InAllowedStateFor(hoveredGraphics);

            if (this.actionParameterDDsymbolDefinition.SymbolDefinition != null)
            {
                AllowOrWarnForAssociation(x, y);
            }
        }

        /// <summary>
        /// Adds Move when the dragged item ID is already in the document and Question when it is
        /// not. Nothing is added without an ID, and AllowDrop is not changed here.
        /// </summary>
        private void AllowOrWarnForAssociation(double x, double y)
        {
            if (this.actionParameterDDApplicationItem != null && this.actionParameterDDApplicationItem.ApplicationItemID != null)
            {
                if (this.ApplicationItemIsAssociated(this.actionParameterDDApplicationItem.ApplicationItemID))
                {
                    this._dynamicDisplayHelper.Add(x, y, IndicatorType.Move);
                }
                else
                {
                    this._dynamicDisplayHelper.Add(x, y, IndicatorType.Question);
                }
            }
        }
        
        /// <summary>
        /// Shown when association is possible and neither side is associated yet; AllowDrop becomes
        /// true.
        /// </summary>
        private void ShowAllowDropIndicator(double x, double y)
        {
            this._dynamicDisplayHelper.Add(x, y, IndicatorType.Question);
            if (this.actionParameterDDApplicationItem.ApplicationItem != null
                && !string.IsNullOrEmpty(this.actionParameterDDApplicationItem.ApplicationItem.Name))
            {
                this._dynamicDisplayHelper.Add(x, y,
                    GraphicsCoreResourceManager.GetString(ResourceConstants.DragAndDropTooltipText) + "\"" + this.actionParameterDDApplicationItem.ApplicationItem.Name + "\"",
                    System.Drawing.Color.Black);
            }
            this.AllowDrop = true;
        }

        /// <summary>
        /// Checks only that a path is set, not that the file exists, so the definition may still be
        /// unloaded.
        /// </summary>
        private bool HasValidSymbolDefinition()
        {
            return this.actionParameterDDsymbolDefinition != null
                && !string.IsNullOrEmpty(this.actionParameterDDsymbolDefinition.SymbolFilePath);
        }
        
        /// <summary>
        /// Returns start and a new end point moved finalLength further along the start-to-end
        /// direction; the unit direction is the difference divided by the distance dX. Example:
        /// start (0,0) and end (3,4) give dX 5 and direction (0.6,0.8), so with finalLength 1 the
        /// new end is (3.6,4.8).
        /// </summary>
        private IList<IVertexPoint> ExtendLineLength(IVertexPoint start, IVertexPoint end, double finalLength)
        {
            var dX = Math.Sqrt(Math.Pow(start.X - end.X, 2) + Math.Pow(start.Y - end.Y, 2));

            var normalizedEnd = new VertexPoint
            {
                X = (end.X + ((end.X - start.X)/dX)*finalLength),
                Y = (end.Y + ((end.Y - start.Y)/dX)*finalLength),
                VertexStatus = VertexStatus.Normal
            };

            return new List<IVertexPoint> { start, normalizedEnd };
        }
    }
}
