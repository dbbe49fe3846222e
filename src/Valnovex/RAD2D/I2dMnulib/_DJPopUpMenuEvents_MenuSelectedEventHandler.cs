/*
 * Delegate type that receives the int cmdId of a MenuSelected event.
 */
namespace Valnovex.RAD2D.I2dMnulib {
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DJPopUpMenuEvents_MenuSelectedEventHandler(int cmdId);
}
