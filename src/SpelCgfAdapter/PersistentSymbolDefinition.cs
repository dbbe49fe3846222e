/*
 * Supplies the SymbolDefinition table name to the inherited PersistentGraphic persistence; its rows
 * become symbol definitions of the document's application.
 */
using System;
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

        /// <summary>
        /// A symbol definition is a child of the application, as CgfManager.PlaceSymbol makes one.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">if the document is null.</exception>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            if (document != null)
            {
                return document.Application.NewChild(GraphicDocumentType.SymbolDefinition);
            }
            else
            {
                throw new ArgumentNullException(nameof(document));
            }
        }
    }
}
