/*
 * A plain property bag that describes one placed drawing item and the graphic that draws it.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace SpelDrawingConverter
{
    public class DrawingItem
    {
        // id field format: {ItemId}_{Index}
        public string ID { get; set; }
        public string PlantItemID
        {
            // Takes the text before the first underscore, so "A12_3" gives "A12". An ID with no
            // underscore comes back whole, and a null or empty ID comes back unchanged.
            get { return (string.IsNullOrEmpty(this.ID)) ? this.ID : this.ID.Split('_')[0]; }
        }
        public string ItemTag { get; set; }
        public string ItemType { get; set; }
        public string SymbolPath { get; set; }
        public double PositionX { get; set; }
        public double PositionY { get; set; }
        public string GraphicId { get; set; }
        public string SourceGraphicId { get; set; }
        public IGraphic Graphic { get; set; }

    }
}
