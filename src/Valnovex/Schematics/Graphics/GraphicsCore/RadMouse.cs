/*
 * Applies a cursor to the drawing control held in MouseControl. The enum cast keeps the numeric
 * value, so each MouseCursorContants member maps to the MousePointerConstants member with the same
 * number.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

using Valnovex.RAD2D.MacroControls.MouseCtrl;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class RadMouse : AbsMouse
    {
        #region Overrides

        public override void SetMouseCursor(MouseCursorContants mousePointer)
        {
            try
            {
                IgMouse igMouse = MouseControl as IgMouse;

                // When MouseControl is null or isn't an IgMouse, the request is dropped without
                // error.
                if (igMouse != null)
                {
                    igMouse.MousePointer = (Valnovex.RAD2D.MacroControls.MouseCtrl.MousePointerConstants)mousePointer;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, then rethrown with their original stack so callers still
                // see them.
                Logger.Log(ex, NotificationType.FailureAudit);
                throw;
            }
        }

        #endregion
    }
}
