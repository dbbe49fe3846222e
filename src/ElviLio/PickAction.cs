/*
 * Enumerates what a mouse pick can trigger. paNone is 0, so a default PickAction value means no
 * action.
 */
namespace ElviLio {
    [System.Runtime.InteropServices.GuidAttribute("E4826569-82AD-4C35-A710-DBE6307A09B5")]
    public enum PickAction {
        
        paNone = 0,
        
        paCentre = 1,
        
        paSelect = 2,
        
        paToggleSelect = 3,
        
        paPopupMenu = 4,
    }
}
