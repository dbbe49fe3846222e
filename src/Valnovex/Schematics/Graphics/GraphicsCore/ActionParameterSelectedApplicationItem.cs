/*
 * Base for parameters that carry the plant data item of a selected connector; it inherits the
 * item, ID and type handling and only sets its parameter ID.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Represents an ICE/Collapsed action application parameter
    /// </summary>
    public abstract class ActionParameterSelectedApplicationItem : ActionParameterApplicationItem
    {
        protected ActionParameterSelectedApplicationItem()
        {
            ParameterID = ParameterNames.SelectedConnectorApplicationItem;
        }

        public override void Initialize()
        {
        }
    }
}
