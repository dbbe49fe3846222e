/*
 * Relays the two colour events of the events interface it implements to optional delegate fields;
 * each method calls its delegate with the colour value unchanged, or does nothing when no delegate
 * is set.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraColorPickerComboBoxEvents_SinkHelper : _AlraraColorPickerComboBoxEvents {
        public int m_dwCookie;
        public _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler m_ColorChangedDelegate;
        public _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler m_ColorNotFoundDelegate;
        public void ColorChanged(uint color) {
            if ((this.m_ColorChangedDelegate != null)) {
                this.m_ColorChangedDelegate(color);
                return;
            }
        }
        public void ColorNotFound(uint color) {
            if ((this.m_ColorNotFoundDelegate != null)) {
                this.m_ColorNotFoundDelegate(color);
                return;
            }
        }
        internal _AlraraColorPickerComboBoxEvents_SinkHelper() {
            // The cookie starts at zero, and none of this class's methods read it.
            this.m_dwCookie = 0;
            this.m_ColorChangedDelegate = null;
            this.m_ColorNotFoundDelegate = null;
        }
    }
}
