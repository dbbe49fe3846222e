/*
 * Holds a named line style with width, pattern and color. The default constructor names it
 * "Normal", leaving Width at 0, Pattern null and Color at the default struct value.
 */
using System.Drawing;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore 
{
    public class GraphicStyle : IGraphicStyle
    {
        public GraphicStyle()
        {
            Name = "Normal";
        }

        public GraphicStyle(string styleName)
        {
            Name = styleName;
        }

        public string Name { get; set; }
        public double Width { get; set; }
        public string Pattern { get; set; }
        public Color Color { get; set; }
    }
}
