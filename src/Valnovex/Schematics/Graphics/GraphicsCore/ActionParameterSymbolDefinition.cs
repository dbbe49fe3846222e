using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base class for all symbol definition action parameters
    /// </summary>
    public abstract class ActionParameterSymbolDefinition : BaseActionParameter
    {
        /// <summary>
        /// Gets or sets symbol definition
        /// </summary>
        public ISymbolDefinition SymbolDefinition { get; set; }

        /// <summary>
        /// Gets or sets symbol xml file path.
        /// </summary>
        public string SymbolFilePath { get; set; }
    }
}
