/*
 * Captures a mouse click as coordinates. A left click snaps the point to the grid and stores it,
 * and a right click ends the action together with its dynamic display.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterMouseClickCoordinates : ActionParameterCoordinates
    {
        public ActionParameterMouseClickCoordinates()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterMouseClickCoordinates;
            HasMouseClick = true;
        }

        public override void MouseClick(object sender, Keys button, IGraphicsCore.IGraphic graphic, int keyPointType, Keys shift,
                                         object window, double x, double y, double z)
        {
            if (button.Equals(Keys.LButton))
            {
                // x and y are passed by reference and replaced with the snapped values before they
                // are stored.
                RadServices.GetRadApplication().GetGridSnapCoordinates(ref x, ref y);
                coordX = x;
                coordY = y;
            }
            else if (button.Equals(Keys.RButton))
            {
                ActionTerminate();
            }

            // Done runs after any button. Buttons other than left leave the coordinates unchanged.
            Done();
        }

        public override void ActionTerminate()
        {
            // The helper instance is disposed once the display has been terminated.
            using (var ddHelper = RadDynamicDisplayHelper.Instance)
            {
                ddHelper.TerminateDynamicDisplay();
            }

            base.ActionTerminate();
        }
    }
}
