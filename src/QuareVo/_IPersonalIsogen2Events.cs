/*
 * Declares an IDispatch-only COM event interface whose two callbacks each receive an int by
 * reference, routed by dispatch id rather than vtable order.
 */
namespace QuareVo {
    
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("B976DEED-F360-4C9E-B9B8-1DBD6A1B78AA")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4096)))]
    public interface _IPersonalIsogen2Events {
        
        /// <summary>
        /// Dispatch ids must match the event source's ids, so renumbering them misroutes callbacks.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void PostIDFGEN(ref int pVal);
        
        [System.Runtime.InteropServices.DispId(2)]
        void PostISOGEN(ref int pVal);
    }
}
