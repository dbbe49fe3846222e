/*
 * Persists shape graphics in the Shape table. Saving, loading and association are left to the base
 * PersistentGraphic; this class supplies only the table name and the factory that creates
 * OA2DShape children of the document.
 */
namespace SpelCgfAdapter
{ 
    using System;
    using Valnovex.Schematics.Graphics.GraphicsCore;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.BELTEVIK;

    /// <summary>
    /// Manages shape representations stored in Navigation database.
    /// </summary>
    public class PersistentShape : PersistentGraphic
    {
        /// <summary>
        /// Gets the planningspel table name.
        /// </summary>
        protected override string TableName => "Shape";

        /// <summary>
        /// Factory method for safe creation of new instance for given document.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>An instance of IGraphic.</returns>
        /// <exception cref="System.ArgumentNullException">if the document is null.</exception>
        protected override IGraphic GraphicFactory(IDocument document)
        {
            if (document != null)
            {
                // The shape is created as a child of the document, and a null document throws
                // ArgumentNullException instead.
                return ((IGraphic)document).NewChild(Graphic2DType.OA2DShape);
            }
            else
            {
                throw new ArgumentNullException(nameof(document));
            }
        }
    }
}
