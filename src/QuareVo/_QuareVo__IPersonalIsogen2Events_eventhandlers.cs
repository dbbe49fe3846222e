/*
 * Managed delegates for both post-generation events; unlike the COM interface methods, each takes
 * its int as out, not ref.
 */
namespace QuareVo {
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPersonalIsogen2Events_PostIDFGENEventHandler(out int pVal);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IPersonalIsogen2Events_PostISOGENEventHandler(out int pVal);
}
