/*
 * Moves an existing graphic interactively. Initialize requires the Graphic property, builds a
 * dynamic display for it and switches to the move cursor. Each mouse move updates and shows that
 * display. A click restores the balloon cursor and calls Done. ActionTerminate quits the display
 * and then stops the owning action.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    internal class ActionParameterMoveGraphicDisplay : BaseActionParameter
    {
        private IDynamicDisplay _dynamicDisplay;
        public IGraphic Graphic { get; set; }

        public ActionParameterMoveGraphicDisplay()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterMoveGraphicDisplay;
            HasMouseClick = true;
        }

        public override void Initialize()
        {
            if (Graphic == null)
            {
                throw new PropertyNotExistException("Graphic");
            }

            // The display is created only here, so Initialize must run before any mouse event or
            // termination reaches this parameter.
            _dynamicDisplay = DynamicDisplayFactory.Create(Graphic);
            SetMouseCursor(IGraphicsCore.MouseCursorContants.MouseCursorMove);
        }

        public override void MouseMove(object sender, Keys button, IGraphic graphic, int keyPointType, Keys shift,
                                        object window, double x, double y, double z)
        {
            _dynamicDisplay.Update(x, y, graphic);
            _dynamicDisplay.Show();
        }

        public override void MouseClick(object sender, Keys button, IGraphic graphic, int keyPointType, Keys shift,
                                         object window, double x, double y, double z)
        {
            SetMouseCursor(IGraphicsCore.MouseCursorContants.MouseCursorBalloon);
            Done();
        }

        public override void ActionTerminate()
        {
            _dynamicDisplay.Quit();
            base.ActionTerminate();
            ActualAction.Stop();
        }

        public override void Resolve()
        {
        }

        private void SetMouseCursor(MouseCursorContants mouseCursor)
        {
            IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
            // The cursor changes only when the application's action manager is the concrete
            // ActionManager type; otherwise the call does nothing.
            ActionManager actionManager = app.ActionManager as ActionManager;

            if (actionManager != null)
            {
                actionManager.MouseControl.SetMouseCursor(mouseCursor);
            }
        }
    }
}
