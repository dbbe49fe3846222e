/*
 * Names the five primitive kinds, numbered 1 to 5. There is no zero member, so
 * default(PrimitiveType) matches none of them.
 */
namespace ElviLio {
    [System.Runtime.InteropServices.GuidAttribute("589CCBBB-BB96-40C7-BF50-E55CF8C8953C")]
    public enum PrimitiveType {
        
        ptLine = 1,
        
        ptCone = 2,
        
        ptCurvedCone = 3,
        
        ptSnout = 4,
        
        ptCircle = 5,
    }
}
