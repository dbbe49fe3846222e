/*
 * Smart sketch and grid snap settings take ApplicationSettingsConstants, so DoNotChange and
 * Undefined are possible besides enable and disable; Preserve pairs with RestorePreserved.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationSettings
    {
        ApplicationSettingsConstants SmartSketchEnabled { get; set; }
        ApplicationSettingsConstants GridSnapEnabled { get; set; }
        void Preserve();
        void RestorePreserved();
        bool ShouldDisableSmartSketch(SymbolDefinitionType symbolType);
    }
}
