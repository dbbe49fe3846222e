/*
 * Supplies the SymbolDefinition table name to the inherited PersistentGraphic persistence and adds
 * no behavior of its own.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace SpelCgfAdapter
{
    /// <summary>
    /// Class PersistentSymbolDefinition
    /// </summary>
    public class PersistentSymbolDefinition : PersistentGraphic
    {
        /// <summary>
        /// Get Table name to use in persistence
        /// </summary>
        protected override string TableName
        {
            get { return "SymbolDefinition"; }
        }
    }
}
