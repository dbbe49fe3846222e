/*
 * Exposes a drawing's item tree, rooted at the given Graphic2D, as drawing entities, on top of the
 * handle and services that BaseModel provides.
 */
using Valnovex.Schematics.Common.UI;
using IGraphic = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class GraphicHierarchyModel : BaseModel, IHierarchyModel
    {
        #region Constructors
        public GraphicHierarchyModel(Graphic2D rootGraphic2D)
        {
            Root = new GraphicEntity(rootGraphic2D);
        }
        #endregion

        #region IHierarchyModel Implementation

        public IDrawingEntity Root { get; internal set; }

        #endregion

        /// <summary>
        /// Adds no cleanup of its own and releases only what BaseModel owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
