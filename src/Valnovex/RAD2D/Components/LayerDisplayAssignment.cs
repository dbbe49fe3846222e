/*
 * Reports through ref parameters that a symbol has no layer, color, width or style override, by
 * clearing all four flags. When logging is on, every parameter is logged after the reset, between
 * the start and end entries.
 */
using System.Text;

using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    public class LayerDisplayAssignment
    {
        public void GetLayerAssignmentAndDisplayOverrides(ref object objSymbol,
            ref bool bIsLayerOverridden,
            ref bool bIsColorOverridden,
            ref bool bIsWidthOverridden,
            ref bool bIsStyleOverridden,
            ref System.Text.StringBuilder strLayer,
            ref long lColorOverride,
            ref double dWidthOverride,
            ref System.Text.StringBuilder strStyleOverride)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("LayerDisplayAssignment.GetLayerAssignmentAndDisplayOverrides", this, 0);
            }

            // Only the four flags are assigned; strLayer, lColorOverride, dWidthOverride and
            // strStyleOverride keep whatever values the caller passed in.
            bIsLayerOverridden = false;
            bIsColorOverridden = false;
            bIsWidthOverridden = false;
            bIsStyleOverridden = false;

            if (Logger.m_log.IsLogging())
            {
                // Logging happens after the reset, so the flags always appear as false here, while
                // the other values show the caller's input unchanged.
                Logger.m_log.LogParameter("objSymbol", objSymbol);
                Logger.m_log.LogParameter("bIsLayerOverridden", bIsLayerOverridden);
                Logger.m_log.LogParameter("bIsColorOverridden", bIsColorOverridden);
                Logger.m_log.LogParameter("bIsWidthOverridden", bIsWidthOverridden);
                Logger.m_log.LogParameter("bIsStyleOverridden", bIsStyleOverridden);
                Logger.m_log.LogParameter("strLayer", strLayer);
                Logger.m_log.LogParameter("lColorOverride", lColorOverride);
                Logger.m_log.LogParameter("dWidthOverride", dWidthOverride);
                Logger.m_log.LogParameter("strStyleOverride", strStyleOverride);
                Logger.m_log.LogFunctionEnd("LayerDisplayAssignment.GetLayerAssignmentAndDisplayOverrides");
            }
        }
    }
}
