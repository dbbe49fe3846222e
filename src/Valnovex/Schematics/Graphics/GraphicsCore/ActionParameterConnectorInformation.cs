/*
 * Drives a connector-drawing step from mouse events, using a bend-locator dynamic display that
 * previews the connector as the pointer moves. The first mouse move sets the create cursor, and
 * Escape during a move ends the action. A left click freezes a point and finishes once the display
 * reports a second connected graphic, while a right click finishes at once. Both ways out restore
 * the default cursor and quit the display, so the preview is removed before Done or termination.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;
    using IGraphicsCore;

    /// <summary>
    /// Represents the <see cref="ActionCommand"/> parameter used for getting connector information.
    /// </summary>
    public class ActionParameterConnectorInformation : BaseActionParameter
    {
        /// <summary>
        /// Read from the singleton when the instance is created, before the constructor body runs.
        /// </summary>
        IApplication application = GraphicsSingleton.GetInstance().Application;

        public ActionParameterConnectorInformation()
        {
            ParameterID = ParameterNames.ConnectorInformationParameter;
        }

        /// <summary>
        /// Dynamic display to show the continuing segment.
        /// </summary>
        private IDynamicDisplay _dynamicDisplay;

        /// <summary>
        /// Connector information for the 2 line segment.
        /// </summary>
        private IConnectionInfo _connectorInfo;

        /// <summary>
        /// Makes sure the create cursor is set only on the first mouse move after each Initialize.
        /// </summary>
        private bool _mouseInitialize;

        /// <summary>
        /// Gets the connector information for the 2 line segment.
        /// </summary>
        public IConnectionInfo ConnectorInfo
        {
            // Until a value is set, the connection info is read from the display. The as-cast
            // yields null, and so throws NullReferenceException on access, if the factory returned
            // a different display type.
            get
            {
                if (_connectorInfo == null)
                {
                    return (this.DynamicDisplay as MultiVertexConnectorDynamicDisplay).ConnectorInfo;
                }

                return this._connectorInfo;
            }

            protected set
            {
                this._connectorInfo = value;
            }
        }

        public ISymbolDefinition SymbolDefinition { get; set; }

        /// <summary>
        /// Created on first use and kept after that: Initialize does not reset it, and later
        /// changes to SymbolDefinition are not picked up. A read-only document gets a display with
        /// no symbol definition.
        /// </summary>
        private IDynamicDisplay DynamicDisplay
        {
            get
            {
                if (this._dynamicDisplay == null)
                {
                    if (application.ActiveDocument.IsReadOnly)
                    {
                        this._dynamicDisplay = ConnectorDynamicDisplayFactory.Create(ConnectorDynamicDisplayStyle.BendLocator, null);
                    }
                    else
                    {
                        this._dynamicDisplay = ConnectorDynamicDisplayFactory.Create(ConnectorDynamicDisplayStyle.BendLocator, SymbolDefinition);
                    }
                }

                return this._dynamicDisplay;
            }
        }

        public bool IsFirstClick { get; set; }

        /// <summary>
        /// Initializes the parameter.
        /// </summary>
        public override void Initialize()
        {
            // Only the cursor flag is reset; the display and any connector info from earlier use
            // stay.
            this._mouseInitialize = false;
        }

        /// <summary>
        /// Event to be called whenever mouse is moved
        /// </summary>
        /// <param name="sender">The object where the action command has been triggered.</param>
        /// <param name="button">Represents mouse/key button pressed.</param>
        /// <param name="graphic">Represents the graphic being hovered/selected.</param>
        /// <param name="keyPointType">Type of the point onto which the user clicks.</param>
        /// <param name="shift">Represents shift, if pressed.</param>
        /// <param name="window">Active window.</param>
        /// <param name="x">X co-ordinate of the last point clicked by the user.</param>
        /// <param name="y">Y co-ordinate of the last point clicked by the user.</param>
        /// <param name="z">Z co-ordinate of the last point clicked by the user.</param>
        public override void MouseMove(object sender, Keys button, Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic, int keyPointType, Keys shift, object window, double x, double y, double z)
        {
            if (!this._mouseInitialize)
            {
                General.SetMouseCursor(MouseCursorContants.Create);
                this._mouseInitialize = true;
            }

            // Escape is polled here on each mouse move rather than taken from a key event. The
            // return skips updating the preview once the action has ended.
            if (NativeMethods.IsKeyDown(Keys.Escape))
            {
                ActionTerminate();

                Done();
                return;
            }

            // Each move moves the preview to the pointer and redraws it.
            this.DynamicDisplay.Update(x, y, graphic);
            this.DynamicDisplay.Show();
        }

        /// <summary>
        /// Event to be triggered when the user clicks the mouse.
        /// </summary>
        /// <param name="sender">The object where the action command has been triggered.</param>
        /// <param name="button">Represents mouse/key button pressed.</param>
        /// <param name="graphic">Represents the graphic being hovered/selected.</param>
        /// <param name="keyPointType">Type of the point onto which the user clicks.</param>
        /// <param name="shift">Represents shift, if pressed.</param>
        /// <param name="window">Active window.</param>
        /// <param name="x">X co-ordinate of the last point clicked by the user.</param>
        /// <param name="y">Y co-ordinate of the last point clicked by the user.</param>
        /// <param name="z">Z co-ordinate of the last point clicked by the user.</param>
        public override void MouseClick(object sender, Keys button, Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic, int keyPointType, Keys shift, object window, double x, double y, double z)
        {
            // A click in a read-only document terminates the action.
            if (application.ActiveDocument.IsReadOnly)
            {
                ActionTerminate();
                return;
            }

            switch (button)
            {
                case Keys.LButton:

                    // Freezing fixes the clicked point. The parameter completes only once the
                    // display reports a graphic on the second side; until then further clicks add
                    // points.
                    this.DynamicDisplay.Freeze(x, y, graphic);

                    this.DynamicDisplay.Show();

                    if (ConnectorInfo != null && ConnectorInfo.GraphicSide2 != null)
                    {
                        this.EndParameter();

                        return;
                    }

                    break;

                case Keys.RButton:

                    // A right click completes the parameter whether or not a second graphic is
                    // connected.
                    EndParameter();

                    break;
            }
        }

        /// <summary>
        /// Shares the cleanup with ActionTerminate but signals normal completion through Done
        /// instead of termination.
        /// </summary>
        private void EndParameter()
        {
            General.SetMouseCursor(MouseCursorContants.Default);

            this.DynamicDisplay.Quit();

            Done();
        }
        /// <summary>
        /// Resolves the parameter for each action command call.
        /// </summary>
        public override void Resolve()
        {
        }

        /// <summary>
        /// On terminating the command, the action parameter would have to be terminated. 
        /// This method can be used to stop the action parameter from executing any further commands/actions.
        /// </summary>
        public override void ActionTerminate()
        {
            General.SetMouseCursor(MouseCursorContants.Default);

            this.DynamicDisplay.Quit();

            base.ActionTerminate();
        }
    }
}
