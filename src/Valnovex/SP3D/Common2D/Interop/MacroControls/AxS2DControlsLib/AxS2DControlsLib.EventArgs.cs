/*
 * Argument objects of the gallery's, the style combo box's and the unit edit's events, one public
 * field a value the control passes, for the delegates in AxS2DControlsLib.Delegates.cs.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    /// <summary>
    /// Each argument class keeps what the control passed in public fields set by its constructor,
    /// and handlers read or change them directly.
    /// </summary>
    public class _Dsp3dButtonGalleryEvents_ButtonClickedEvent {
        public int nIndex;
        public _Dsp3dButtonGalleryEvents_ButtonClickedEvent(int nIndex) {
            this.nIndex = nIndex;
        }
    }
    
    /// <summary>
    /// Both indices are kept, so a handler can tell where focus came from as well as where it went,
    /// for example prevIndex 2 and newIndex 3.
    /// </summary>
    public class _Dsp3dButtonGalleryEvents_FocusChangedEvent {
        public int prevIndex;
        public int newIndex;
        public _Dsp3dButtonGalleryEvents_FocusChangedEvent(int prevIndex, int newIndex) {
            this.prevIndex = prevIndex;
            this.newIndex = newIndex;
        }
    }
    
    /// <summary>
    /// This goes with the plain gallery's MouseEnter delegate, not the drop-down gallery's.
    /// </summary>
    public class _Dsp3dButtonGalleryEvents_MouseEnterEvent {
        public int nIndex;
        public _Dsp3dButtonGalleryEvents_MouseEnterEvent(int nIndex) {
            this.nIndex = nIndex;
        }
    }
    
    public class _Dsp3dButtonGalleryEvents_MouseLeaveEvent {
        public int nIndex;
        public _Dsp3dButtonGalleryEvents_MouseLeaveEvent(int nIndex) {
            this.nIndex = nIndex;
        }
    }
    
    /// <summary>
    /// The new style arrives as an int.
    /// </summary>
    public class _Dsp3dStyleComboBoxEvents_StyleChangedEvent {
        public int newValue;
        public _Dsp3dStyleComboBoxEvents_StyleChangedEvent(int newValue) {
            this.newValue = newValue;
        }
    }
    
    /// <summary>
    /// The unit edit's new value is a double, unlike the combo box's int style value.
    /// </summary>
    public class _Dsp3dUnitEditEvents_ValueChangedEvent {
        public double newValue;
        public _Dsp3dUnitEditEvents_ValueChangedEvent(double newValue) {
            this.newValue = newValue;
        }
    }
}
