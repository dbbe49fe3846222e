/*
 * A named style made of a double Width, a Pattern string and a System.Drawing.Color, all settable;
 * the System.Drawing import supplies Color.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicStyle
    {
        string Name { get; set; }
        double Width { get; set; }
        string Pattern { get; set; }
        Color Color { get; set; }
    }
}
