/*
 * An INestedGraphic whose grouped graphics are read as IGraphics and released by Ungroup.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGroup : INestedGraphic
    {
        IGraphics GroupedEntities { get; }
        void Ungroup();
    }
}
