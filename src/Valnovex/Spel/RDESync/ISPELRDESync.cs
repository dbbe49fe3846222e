/*
 * Declares the COM-visible dual interface for export and import runs; the fixed GUID and dispatch
 * IDs keep early-bound and late-bound callers on the same members. Both runs return an int status
 * code.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.RDESync {
   


    [Guid("C8E8A311-0330-470b-8E1C-F1B18563E1C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ISPELRDESync
    {
        [DispId(1)]
        int RunExportData(int connectionId, IntPtr owner, SPUserRightsValue userRights);
        [DispId(2)]
        int RunImportData(int connectionId, IntPtr owner, SPUserRightsValue userRights);
        [DispId(3)]
        string LastErrorMessage { get; }
    }

}
