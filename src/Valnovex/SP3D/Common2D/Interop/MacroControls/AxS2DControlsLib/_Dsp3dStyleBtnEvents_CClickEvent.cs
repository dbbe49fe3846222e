/*
 * Carries the cancel flag between the control and CClick handlers, which may overwrite it.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    public class _Dsp3dStyleBtnEvents_CClickEvent
    {
        public bool bCancel;

        public _Dsp3dStyleBtnEvents_CClickEvent(bool bCancel)
        {
            this.bCancel = bCancel;
        }
    }
}
