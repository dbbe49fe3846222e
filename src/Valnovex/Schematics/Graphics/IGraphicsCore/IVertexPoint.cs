/*
 * Adds a settable VertexStatus to two settable doubles; IDynamicDisplayHelper exposes a list of
 * these.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IVertexPoint
    {
        double X { get; set; }
        double Y { get; set; }
        VertexStatus VertexStatus { get; set; }
    }
}
