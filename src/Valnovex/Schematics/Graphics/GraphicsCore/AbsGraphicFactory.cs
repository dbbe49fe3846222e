/*
 * The engine backend behind GraphicFactory: maps an engine object to its Graphic2DType and creates
 * the graphic wrapper for a type (RadGraphicFactory for the RAD engine).
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal abstract class AbsGraphicFactory
    {
        internal abstract Graphic2DType GetGraphic2DType(object objVisualGraphic);

        internal abstract IGraphic2D CreateGraphic(Graphic2DType type);
    }
}
