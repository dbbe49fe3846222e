/*
 * Receives the style combo box's StyleChanged callback and passes its int style on to
 * m_StyleChangedDelegate, dropping the event while that field is null.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraStyleComboBoxEvents_SinkHelper : _AlraraStyleComboBoxEvents {
        /// <summary>
        /// Set to zero by the constructor and not read or changed anywhere else in this class.
        /// </summary>
        public int m_dwCookie;
        public _AlraraStyleComboBoxEvents_StyleChangedEventHandler m_StyleChangedDelegate;
        /// <summary>
        /// The style id is passed through without checking that it exists.
        /// </summary>
        public void StyleChanged(int style) {
            if ((this.m_StyleChangedDelegate != null)) {
                this.m_StyleChangedDelegate(style);
                return;
            }
        }
        internal _AlraraStyleComboBoxEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StyleChangedDelegate = null;
        }
    }
}
