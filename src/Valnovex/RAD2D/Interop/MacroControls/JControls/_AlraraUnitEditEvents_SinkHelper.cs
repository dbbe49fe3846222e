/*
 * Forwards the value-changed and value-cleared events of its events interface to two optional
 * delegates, in the same way as the unit combo box helper but without the command event.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraUnitEditEvents_SinkHelper : _AlraraUnitEditEvents {
        public int m_dwCookie;
        public _AlraraUnitEditEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        public _AlraraUnitEditEvents_ValueClearedEventHandler m_ValueClearedDelegate;
        /// <summary>
        /// With no delegate assigned, a change notification is dropped with no error and no record.
        /// </summary>
        public void ValueChanged(double value) {
            if ((this.m_ValueChangedDelegate != null)) {
                this.m_ValueChangedDelegate(value);
                return;
            }
        }
        public void ValueCleared() {
            if ((this.m_ValueClearedDelegate != null)) {
                this.m_ValueClearedDelegate();
                return;
            }
        }
        internal _AlraraUnitEditEvents_SinkHelper() {
            // The cookie starts at zero and is not read by this class.
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
            this.m_ValueClearedDelegate = null;
        }
    }
}
