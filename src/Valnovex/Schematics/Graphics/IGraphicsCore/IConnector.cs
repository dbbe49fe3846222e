/*
 * A 2D graphic placed from a symbol definition and connection info.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IConnector : IGraphic2D
    {
        void Place(ISymbolDefinition symbolDefinition, IConnectionInfo connectionInfo);
    }
}
