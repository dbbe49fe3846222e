/*
 * Collects graphics picked with the mouse while an action runs. A left click on a graphic adds it
 * to Graphics keyed by its ID. A right click ends dynamic display and terminates the action, and
 * every click marks the parameter done.
 */
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterMouseClickGraphic : ActionParameterGraphic
    {
        public ActionParameterMouseClickGraphic()
        {
            ParameterID = ParameterNames.MouseClick;
            HasMouseClick = true;
        }

        /// <summary>
        /// A left click on empty space adds nothing but still completes the parameter, as does any
        /// button other than left or right.
        /// </summary>
        public override void MouseClick(object sender, Keys button, IGraphic graphic, int keyPointType, Keys shift, object window, double x, double y, double z)
        {
            if (button.Equals(Keys.LButton))
            {
                if (null != graphic)
                {
                    Graphics.Add(graphic.ID, graphic);
                }
            }
            else if (button.Equals(Keys.RButton))
            {
                //Right mouse button is pressed. So, terminate.
                ActionTerminate();
            }
            Done();
        }

        /// <summary>
        /// Method for action termination.
        /// </summary>
        public override void ActionTerminate()
        {
            // The using block disposes the helper once the display is ended, before the base
            // termination runs.
            using (var ddHelper = RadDynamicDisplayHelper.Instance)
            {
                ddHelper.TerminateDynamicDisplay();
            }

            base.ActionTerminate();
        }
    }
}
