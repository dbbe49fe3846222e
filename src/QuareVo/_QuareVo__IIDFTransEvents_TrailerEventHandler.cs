/*
 * Managed delegate for trailer events, shaped like the component delegate.
 */
namespace QuareVo {
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IIDFTransEvents_TrailerEventHandler(ref int pcprops, ref int pnprops, out int pVal);
}
