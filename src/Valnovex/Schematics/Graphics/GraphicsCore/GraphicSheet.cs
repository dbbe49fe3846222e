/*
 * Abstract named sheet of a graphic document. Subclasses supply the layer handling: loading,
 * showing, restoring and activating layers, and creating or deleting differentiation layers.
 */
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class GraphicSheet
    {
        protected GraphicSheet(string name, GraphicDocument document)
        {
            // An empty name also throws ArgumentNullException, not only a null one.
            if (string.IsNullOrEmpty(name)) throw new System.ArgumentNullException("name");
            if (document == null) throw new System.ArgumentNullException("document");

            Name = name;
            Document = document;
        }

        internal string Name { get; set; }

        internal bool ActiveLayerOnly { get; set; }

        internal GraphicDocument Document { get; set; }

        /// <summary>
        /// Stays null until a subclass assigns it. Being virtual, it can be overridden to supply
        /// layers some other way.
        /// </summary>
        internal virtual IList<GraphicLayer> Layers { get; set; }

        public abstract void LoadLayers();

        public abstract void DisplayAllLayers();

        public abstract void RestoreLayers();

        public abstract void DisplayLayer(string layerName);

        public abstract void Activate();

        public abstract void CreateDifferentiationLayers();

        public abstract void DeleteDifferentiationLayers();

        public abstract void RestoreActiveLayer();

        public abstract void MoveNonAssociatedGraphics(bool isDifferentiateOn);
    }
}
