/*
 * Numbers ten preset camera directions from 0 to 9. The first four are corner views named for
 * north with top or bottom and left or right. The other six look straight down, up, east, west,
 * north or south.
 */
namespace ElviLio {
    [System.Runtime.InteropServices.GuidAttribute("BC251BC2-7A51-40C1-B227-B25FF3BF3AA6")]
    public enum StandardViewDir {
        
        svdNorthTopLeft = 0,
        
        svdNorthTopRight = 1,
        
        svdNorthBottomLeft = 2,
        
        svdNorthBottomRight = 3,
        
        svdLookDown = 4,
        
        svdLookUp = 5,
        
        svdLookEast = 6,
        
        svdLookWest = 7,
        
        svdLookNorth = 8,
        
        svdLookSouth = 9,
    }
}
