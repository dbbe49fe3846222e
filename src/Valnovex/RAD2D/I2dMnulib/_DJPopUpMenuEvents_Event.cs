namespace Valnovex.RAD2D.I2dMnulib {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Events of _DJPopUpMenuEvents as .NET events; _DJPopUpMenuEvents_EventProvider connects
    /// them to the control.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenuEvents), typeof(_DJPopUpMenuEvents_EventProvider))]
    public interface _DJPopUpMenuEvents_Event {
        
        event _DJPopUpMenuEvents_MenuSelectedEventHandler MenuSelected;
    }
}
