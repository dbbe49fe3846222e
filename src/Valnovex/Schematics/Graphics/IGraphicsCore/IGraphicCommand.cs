/*
 * Describes a command through a settable CommandID and Description and a read-only
 * GraphicCommandState.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicCommand
    {
        string CommandID { get; set; }
        string Description { get; set; }
        GraphicCommandState State { get; }
    }
}
