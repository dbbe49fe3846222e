/*
 * Carries the style ID that the control reports in its StyleChanged event to subscribers.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    public class _Dsp3dStyleBtnEvents_StyleChangedEvent
    {
        public int styleID;

        public _Dsp3dStyleBtnEvents_StyleChangedEvent(int styleID)
        {
            this.styleID = styleID;
        }
    }
}
