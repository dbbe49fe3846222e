/*
 * Creates an IApplication; all named types except Undefined share value 1 (Rad).
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationFactory
    {
        IApplication Create(IApplicationTypes graphicApplicationType);
    }
}
