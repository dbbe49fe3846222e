/*
 * Base for parameters that carry the selected symbol definition and its XML file path; it only
 * sets the selected symbol definition parameter ID and needs no setup.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base class for symbol action parameter. Encapsulate ISymbolDefinition.
    /// </summary>
    public abstract class ActionParameterSelectedSymbolDefinition : ActionParameterSymbolDefinition
    {
        protected ActionParameterSelectedSymbolDefinition()
        {
            ParameterID = ParameterNames.SelectedSymbolDefinition;
        }

        public override void Initialize()
        {
        }
    }
}
