/*
 * Base for symbol definition parameters drawn by dynamic display; it only sets the dynamic display
 * parameter ID and needs no setup in Initialize.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Creates a symbol drawn by dynamic display
    /// </summary>
    public abstract class ActionParameterDDSymbolDefinition : ActionParameterSymbolDefinition
    {
        protected ActionParameterDDSymbolDefinition()
        {
            ParameterID = ParameterNames.DynamicDisplay;
        }

        public override void Initialize()
        {
        }
    }
}
