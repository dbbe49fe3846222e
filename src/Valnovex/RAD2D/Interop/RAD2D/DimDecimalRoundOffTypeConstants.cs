/*
 * Nine decimal round-off codes, 1 through 9 in declaration order. Any edit must keep these
 * integers, because COM receives the number and not the name.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    public enum DimDecimalRoundOffTypeConstants {
        
        igDimStyleDecimal10 = 1,
        
        igDimStyleDecimal1 = 2,
        
        igDimStyleDecimal_1 = 3,
        
        igDimStyleDecimal_2 = 4,
        
        igDimStyleDecimal_3 = 5,
        
        igDimStyleDecimal_4 = 6,
        
        igDimStyleDecimal_5 = 7,
        
        igDimStyleDecimal_6 = 8,
        
        igDimStyleDecimal_7 = 9,
    }
}
