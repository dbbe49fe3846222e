/*
 * Preview used when there is no usable symbol definition. On each cursor move it clears the
 * display and shows only the no-access marker at the cursor. It reports every graphic and every
 * set of graphics as not allowed.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class NoAccessDynamicDisplay : AbsDynamicDisplay
    {
        internal NoAccessDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
        }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                // Clearing first leaves a single marker at the cursor rather than a trail of
                // markers.
                DynamicDisplayHelper.Clear();
                DynamicDisplayHelper.Add(x, y, IndicatorType.NoAccess);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public override bool InAllowedStateFor(IGraphic hoveredGraphic)
        {
            return false;
        }

        public override bool InAllowedStateFor(IGraphics hoveredGraphics)
        {
            return false;
        }
    }
}
