/*
 * Managed delegate for header events: one ref int in, one int out.
 */
namespace QuareVo {
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IIDFTransEvents_HeaderEventHandler(ref int ppprops, out int pVal);
}
