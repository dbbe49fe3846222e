/*
 * Sink object that implements the events interface and forwards each MenuSelected call to the one
 * delegate it holds.
 */
namespace Valnovex.RAD2D.I2dMnulib {
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DJPopUpMenuEvents_SinkHelper : _DJPopUpMenuEvents {
        
        public _DJPopUpMenuEvents_MenuSelectedEventHandler m_MenuSelectedDelegate;
        
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        
        public void MenuSelected(int cmdId) {
            // With no delegate assigned, the event is dropped rather than throwing
            // NullReferenceException.
            if (null != this.m_MenuSelectedDelegate) {
                this.m_MenuSelectedDelegate(cmdId);
            }
        }
        
        internal _DJPopUpMenuEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_MenuSelectedDelegate = null;
        }
    }
}
