/*
 * Forwards the three button events of its events interface to delegate fields, skipping any event
 * whose delegate is null, so an unassigned handler makes that event silent rather than failing.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _AlraraStyleBtnEvents_SinkHelper : _AlraraStyleBtnEvents {
        public _AlraraStyleBtnEvents_ClickEventHandler m_ClickDelegate;
        public _AlraraStyleBtnEvents_CClickEventHandler m_CClickDelegate;
        public _AlraraStyleBtnEvents_StyleChangedEventHandler m_StyleChangedDelegate;
        public int m_dwCookie;
        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
                return;
            }
        }
        /// <summary>
        /// The cancel flag is passed by reference, so a handler's assignment reaches the caller;
        /// with no delegate set, the flag keeps the value it arrived with.
        /// </summary>
        public void CClick(ref bool cancel) {
            if ((this.m_CClickDelegate != null)) {
                this.m_CClickDelegate(ref cancel);
                return;
            }
        }
        public void StyleChanged(int style) {
            if ((this.m_StyleChangedDelegate != null)) {
                this.m_StyleChangedDelegate(style);
                return;
            }
        }
        internal _AlraraStyleBtnEvents_SinkHelper() {
            // All fields start cleared, and the internal constructor means only this assembly
            // creates instances.
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_CClickDelegate = null;
            this.m_StyleChangedDelegate = null;
        }
    }
}
