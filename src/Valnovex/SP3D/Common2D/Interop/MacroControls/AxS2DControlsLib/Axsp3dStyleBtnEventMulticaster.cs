/*
 * Receives the COM control's events as the sink advised in Axsp3dStyleBtn.CreateSink. It wraps
 * each event's arguments in an event object and calls the parent's matching internal Raise method.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public class Axsp3dStyleBtnEventMulticaster : Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleBtnEvents
    {
        private Axsp3dStyleBtn parent;

        public Axsp3dStyleBtnEventMulticaster(Axsp3dStyleBtn parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Copies the incoming flag into the event object and lets handlers change it. It then
        /// writes the flag back through ref, so the control sees the final value.
        /// </summary>
        public virtual void CClick(ref bool bCancel)
        {
            _Dsp3dStyleBtnEvents_CClickEvent e = new _Dsp3dStyleBtnEvents_CClickEvent(bCancel);
            this.parent.RaiseOnCClick(this.parent, e);
            bCancel = e.bCancel;
        }

        public virtual void Click()
        {
            EventArgs empty = new EventArgs();
            this.parent.RaiseOnClickEvent(this.parent, empty);
        }

        public virtual void StyleChanged(int styleID)
        {
            _Dsp3dStyleBtnEvents_StyleChangedEvent e = new _Dsp3dStyleBtnEvents_StyleChangedEvent(styleID);
            this.parent.RaiseOnStyleChangedEvent(this.parent, e);
        }
    }
}
