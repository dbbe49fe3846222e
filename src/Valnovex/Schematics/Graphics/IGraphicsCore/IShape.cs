/*
 * A marker interface for IGraphic2D that adds no members.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IShape : IGraphic2D
    {
    }
}
