namespace Valnovex.RAD2D.I2dMnulib {
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl;
    
    /// <summary>
    /// Coclass interface of the pop-up menu control: the control's dispatch interface and its
    /// events, created as igPopUpMenuClass.
    /// </summary>
    [ComImport]
    [Guid("483153BA-14BC-11D1-A3F7-08003643A402")]
    [CoClass(typeof(igPopUpMenuClass))]
    public interface igPopUpMenu : _DJPopUpMenu, _DJPopUpMenuEvents_Event {
    }
}
