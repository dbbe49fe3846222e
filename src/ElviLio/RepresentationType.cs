/*
 * Chooses solid or symbolic drawing. rtSolid is 0 and is the default in the view control's
 * AddPODFile, Update and UpdateAll.
 */
namespace ElviLio {
    [System.Runtime.InteropServices.GuidAttribute("23A02456-CBA2-4CC6-B549-A088EB645515")]
    public enum RepresentationType {
        
        rtSolid = 0,
        
        rtSymbolic = 1,
    }
}
