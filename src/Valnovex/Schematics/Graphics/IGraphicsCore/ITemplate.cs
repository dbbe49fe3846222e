/*
 * An IGraphicDocument with a read-only PageSize string.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ITemplate : IGraphicDocument
    {
        string PageSize { get; }
    }
}
