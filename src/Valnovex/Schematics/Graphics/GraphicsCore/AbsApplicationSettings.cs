/*
 * Declares the settings each host type fills in: smart-sketch and grid-snap states, a preserve and
 * restore pair, and a per-symbol-type check; ApplicationSettingsFactory picks the concrete class.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsApplicationSettings :  IApplicationSettings
    {
        public abstract ApplicationSettingsConstants SmartSketchEnabled { get; set; }
       
        public abstract ApplicationSettingsConstants GridSnapEnabled { get; set; }
        
        public abstract void Preserve();

        public abstract void RestorePreserved();

        public abstract bool ShouldDisableSmartSketch(SymbolDefinitionType symbolType);

        #region Constructors

        protected AbsApplicationSettings()
        {
        }
        #endregion
    }

}
