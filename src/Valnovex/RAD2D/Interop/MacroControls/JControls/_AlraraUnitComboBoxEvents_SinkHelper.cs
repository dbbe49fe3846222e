/*
 * Dispatches the value, clear and command events of its events interface to matching delegate
 * fields; a null field makes that event a no-op, and each argument (a double, nothing, or a
 * command string) is handed on unchanged.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraUnitComboBoxEvents_SinkHelper : _AlraraUnitComboBoxEvents {
        public int m_dwCookie;
        public _AlraraUnitComboBoxEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        public _AlraraUnitComboBoxEvents_ValueClearedEventHandler m_ValueClearedDelegate;
        public _AlraraUnitComboBoxEvents_CommandEventHandler m_CommandDelegate;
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
        /// <summary>
        /// The command string is passed on as received, null included; this method neither checks
        /// nor parses it.
        /// </summary>
        public void Command(string command) {
            if ((this.m_CommandDelegate != null)) {
                this.m_CommandDelegate(command);
                return;
            }
        }
        internal _AlraraUnitComboBoxEvents_SinkHelper() {
            // The cookie and all three delegates start empty, so no event has any effect until
            // outside code sets a delegate.
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
            this.m_ValueClearedDelegate = null;
            this.m_CommandDelegate = null;
        }
    }
}
