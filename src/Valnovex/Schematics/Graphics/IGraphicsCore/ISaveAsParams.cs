/*
 * Holds a single settable DisplayAllLayers flag for save-as output.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISaveAsParams
    {
        bool DisplayAllLayers { get; set; }
    }
}
