/*
 * Exposes the position, graphic and approach angle at the last update; Update takes only x, y and
 * a graphic.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IConnectorDynamicDisplayUpdateTracker
    {
        IPosition PositionAtLastUpdate { get; }
        IGraphic GraphicAtLastUpdate { get; }
        double ApproachAngleAtLastUpdate { get; }
        void Update(double x, double y, IGraphic graphic);
    }
}
