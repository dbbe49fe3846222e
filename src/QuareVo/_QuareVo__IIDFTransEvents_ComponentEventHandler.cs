/*
 * Managed delegate for component events: two ref ints in, one int out.
 */
namespace QuareVo {
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IIDFTransEvents_ComponentEventHandler(ref int pcprops, ref int pnprops, out int pVal);
}
