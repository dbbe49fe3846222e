/*
 * Describes a connection: the graphic on each side and a vertex list that is enumerable and
 * indexable; Update replaces both sides and the vertices in one call.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IConnectionInfo : IEnumerable<IVertexPoint>
    {
        IGraphic GraphicSide1 { get; }
        IGraphic GraphicSide2 { get; }
        IList<IVertexPoint> Vertices { get; }
        IVertexPoint this[int index] { get; }
        void Update(IGraphic graphicSide1, IGraphic graphicSide2, IList<IVertexPoint> vertices);
        object ConvertVertices();
        object ConvertToVertexStatus();
    }
}
