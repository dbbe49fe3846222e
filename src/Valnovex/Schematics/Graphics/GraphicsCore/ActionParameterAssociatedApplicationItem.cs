/*
 * Base for parameters holding the plant data item a drawing item is linked to; it only sets its
 * parameter ID and needs no setup.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Represents an Association action parameter
    /// </summary>
    public abstract class ActionParameterAssociatedApplicationItem : ActionParameterApplicationItem
    {
        protected ActionParameterAssociatedApplicationItem()
        {
            ParameterID = ParameterNames.AssociatedApplicationItem;
        }

        public override void Initialize()
        {
        }
    }
}
