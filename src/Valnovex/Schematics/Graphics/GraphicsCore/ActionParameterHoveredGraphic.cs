/*
 * Records the graphic under the pointer as an action parameter and exposes the first collected
 * item as the hovered graphic.
 */
using System.Drawing;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterHoveredGraphic : ActionParameterGraphic
    {
        public IGraphic HoveredGraphic
        {
            get
            {
                // Returns the item at index 0, or null when there is no collection.
                if (Graphics != null)
                    return Graphics.GetItem(0);

                return null;
            }
        }

        public ActionParameterHoveredGraphic()
        {
            ParameterID = ParameterNames.HoveredGraphic;
        }

        public override void GraphicHover(IGraphic selectedGraphic)
        {
            // The finally block makes Done run even when the graphic is null and nothing is added,
            // or when Add throws.
            try
            {
                if (selectedGraphic == null)
                    return;

                Graphics.Add(selectedGraphic.ID, selectedGraphic);
            }
            finally
            {
                Done();
            }
        }
    }
}
