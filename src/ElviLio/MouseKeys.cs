/*
 * Lists mouse buttons and modifier keys as distinct bits, so values can be combined with bitwise
 * OR; for example, mkLButton | mkShift = 5.
 */
namespace ElviLio {
    [System.Runtime.InteropServices.GuidAttribute("551E362A-4002-4105-9E2A-44173B873C68")]
    public enum MouseKeys {
        
        mkLButton = 1,
        
        mkRButton = 2,
        
        mkShift = 4,
        
        mkControl = 8,
        
        mkMButton = 16,
        
        mkXButton1 = 32,
        
        mkXButton2 = 64,
    }
}
